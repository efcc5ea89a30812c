using UnityEngine;
//This is the power orb!  The player actually activates the orb by hitting into it (makes sense since it's blue 
//and floating in the ocean) so right now if you hit the dolphin you gain a boost of +10% High
[System.Serializable]
public class Dolphin_Movement : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
		// An uncollected dolphin is removed after 2 seconds.
		Destroy (gameObject, 2f);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	public virtual void  OnTriggerEnter2D ( Collider2D coll  ){
		if (coll.gameObject.tag == "Player") {
			// FiveScore adds 10 points and plays the dolphin sound.
			GameObject.Find("GameController").SendMessage("FiveScore");
			Destroy (gameObject);
		}
	}
}
