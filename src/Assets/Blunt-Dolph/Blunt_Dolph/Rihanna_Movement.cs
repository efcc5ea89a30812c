using UnityEngine;
    //this class takes care of the movemenet of our playable character
[System.Serializable]
public class Rihanna_Movement : MonoBehaviour {
	//because trying to mess with the input command was weird and I decided to change my movement variables in the inspector I did these:
	public KeyCode moveLeft;
	public KeyCode moveRight;
	public KeyCode moveUp;
	public KeyCode moveDown;
	public float speed = 1f;
	public Rigidbody2D rb;
	// Use this for initialization
	public virtual void  Start (){
		rb.GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	public virtual void Update (){
		Debug.Log(transform.position);
		// Right wins if both horizontal keys are held, and up wins over down.
		if (Input.GetKey (moveRight)) {
				//since i used a float for my 'speed' then i need to set the velocity equal to it after
				//messing with it
					//the next three lines are here because when you move back to move right, you get redirected to the right -
					//by just one unit - and this avoids that! 
			Vector2 velocity = rb.velocity;
			velocity.x = speed;
			rb.velocity = velocity;
			// Negative x scale mirrors the sprite to face left. The size stays the same both ways.
			transform.localScale = new Vector3(0.4796255f, 0.4796255f, 0.4796255f);
		} else if (Input.GetKey (moveLeft)) {
			Vector2 velocity = rb.velocity;
			velocity.x = -speed;
			rb.velocity = velocity;
			transform.localScale = new Vector3(-0.4796255f, 0.4796255f, 0.4796255f);
		}
		// Velocity is only set here, never zeroed, so releasing a key does not stop the body in
		// this script.
		if (Input.GetKey (moveUp)) {
			Vector2 velocity = rb.velocity;
			velocity.y = speed;
			rb.velocity = velocity;
		} else if (Input.GetKey (moveDown)) {
			Vector2 velocity = rb.velocity;
			velocity.y = -speed;
			rb.velocity = velocity;
		}
	}
}
