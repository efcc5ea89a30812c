using UnityEngine;
//Right now you get 5 points when you hit the blunt
[System.Serializable]
public class Blunt_Movement : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
		// An uncollected blunt is removed after 3 seconds.
		Destroy (gameObject, 3f);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	public virtual void  OnTriggerEnter2D ( Collider2D coll  ){
		if (coll.gameObject.tag == "Player") {
			// The controller is found by object name, and its DoubleScore adds 5 points.
			GameObject.Find("GameController").SendMessage("DoubleScore");
			Destroy (gameObject);
		}
	}
}
