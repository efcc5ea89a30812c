using UnityEngine;

//This is our main obstacle for the game, playable character loses 10% High when colliding with the pig
    //and then it destroys them
[System.Serializable]
public class Police_Movement : MonoBehaviour {
	// Use this for initialization
	public virtual void Start (){
		// An uncaught pig is removed after 5 seconds.
		Destroy (gameObject, 5f);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	/// <summary>
	/// A pig touching the player costs points and disappears.
	/// </summary>
	public virtual void  OnTriggerEnter2D ( Collider2D coll  ){
		if (coll.gameObject.tag == "Player") {
			// MinusScore takes 10 points, and going below zero loads the Lose scene.
			GameObject.Find("GameController").SendMessage("MinusScore");
			Destroy (gameObject);
		}
	}
}
