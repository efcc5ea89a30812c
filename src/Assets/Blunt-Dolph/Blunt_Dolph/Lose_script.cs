using UnityEngine;
    
    //here is the script that prevents us from pressing the enter key on the lose screen which forces us to watch the whole cutscene without interruption.
[System.Serializable]
public class Lose_script : MonoBehaviour {
	public float loseTime;
	// Use this for initialization
	public virtual void  Start (){
		loseTime = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Return is ignored for the first 3 seconds after this scene starts.
		if (Time.time - loseTime > 3f) {
			if (Input.GetKey (KeyCode.Return)) {
				Application.LoadLevel ("Weed_Heaven");
			}
		}
	}
}
