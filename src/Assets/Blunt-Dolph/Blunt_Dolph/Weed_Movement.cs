using UnityEngine;
//this is our positive scoring object, you can only gain up to 1% High by colliding with the weed floaters
[System.Serializable]
public class Weed_Movement : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	public virtual void  OnTriggerEnter2D ( Collider2D coll  ){
		if (coll.gameObject.tag == "Player") {
			// Score adds 1 point. This class sets no timed destroy, so weed stays until collected.
			GameObject.Find("GameController").SendMessage("Score");
			Destroy (gameObject);
		}
	}
}
