using UnityEngine;
//this is our splash screen script! When you hit a button this will take you to the game scene
[System.Serializable]
public class start_script : MonoBehaviour {
	public float startTime;
	// Use this for initialization
	public virtual void  Start (){
		startTime = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Any key is ignored for the first 2 seconds after this scene starts.
		if (Time.time - startTime > 2f) {
			if (Input.anyKey) {
				Application.LoadLevel ("Weed_Heaven");
			}   
		}
	}
}
