using UnityEngine;
//this is our win movie.
[System.Serializable]
public class Win_script : MonoBehaviour {
	public MovieTexture movTexture;
	public float winTime;
	// Use this for initialization
	public virtual void  Start (){
		GetComponent<Renderer> ().material.mainTexture = movTexture;
		// Looping keeps the movie running for however long the player waits here.
		movTexture.loop = true;
		movTexture.Play ();
		winTime = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
			//the even time here sets in a period of play time before teh statement is called, so the movie occurs BEFORE the movie is paused. 
		if (Time.time - winTime > 5f) {
				if (Input.GetKey (KeyCode.Return)) {
					Application.LoadLevel ("Start");
				}   
		}
	}
}
