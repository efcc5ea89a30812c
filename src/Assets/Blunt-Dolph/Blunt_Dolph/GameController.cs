//this is for the UI 
using UnityEngine;
using UnityEngine.UI;

    // the void Start () is currently not being used. 
[System.Serializable]
public class GameController : MonoBehaviour {
		//here i set up various variables to use throughout the game
	public Text textBox;
	public Image image;
	public GameObject weed;
	public GameObject blunt; 
	public GameObject dolphin; 
	public GameObject pig;
	public float lastTime;
	public float bluntTime;
	public float dolphinTime;
	public float pigTime;
	public int score;
	public bool isStarted;
	public bool preStart;
	public bool restart;
	public float startTime;
	public float fadeColor = 1.0f;

	public AudioSource weedSound;
	public AudioSource pigSound;
	public AudioSource dolphinSound;


	// Use this for initialization
	public virtual void  Start (){
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		//i do not know why i had to include this bool statement but I saw this in a previous game build so I decided to add it
		//to my game ///BETA RELEASE
		bool ImReallyHigh = true;

			//our debugging command 
		Debug.Log(isStarted);

			//this command is for restarting the game after you win/lose, and you have to press 
			//the ctrl key to restart the game
		if (restart && Input.GetKey(KeyCode.LeftControl)){
			Application.LoadLevel("Weed_Heaven");
		}
			//here you have to press enter to pre-start the game which then puts us in the 3.5second sound clip for Headies
			if (Input.GetKey("return")) {
			preStart = true;
		}
			//here is the text fading and where our calls for the spawning happens 
		if (Time.time > 3.5f && isStarted == false && preStart == ImReallyHigh) {
			image.color = new Color(image.color.r, image.color.g, image.color.b, fadeColor);
			fadeColor -= 0.01f;
			
			// Clamped so alpha never goes negative. Reaching zero starts spawning.
			if (fadeColor < 0) {
				fadeColor = 0;
				isStarted = true;
			}
		}
		// Any arrow key skips the fade and removes the overlay outright.
		if (isStarted == false) {
			if (Input.GetKey("left") || Input.GetKey("up") || Input.GetKey("right") || Input.GetKey("down")) {
				Destroy(image);
				isStarted = true;
			}
		}
		// Each spawner keeps its own last-spawn time: weed every 1.5 s, blunt 10, dolphin 17, pig
		// 12. Timers start at 0, so each first spawn fires once Time.time reaches its interval.
		if (Time.time - lastTime >= 1.5f && isStarted == ImReallyHigh) {
			spawnWeed();
			lastTime = Time.time;

		}
		if (Time.time - bluntTime >= 10 && isStarted == ImReallyHigh) {
			spawnBlunt();
			bluntTime = Time.time;
			
		}
		if (Time.time - dolphinTime >= 17 && isStarted == ImReallyHigh) {
			spawnDolphin();
			dolphinTime = Time.time;
			
		}
		if (Time.time - pigTime >= 12 && isStarted == ImReallyHigh) {
			spawnPig();
			pigTime = Time.time;
			
		}
			//our lose statement and its restart public bool
		if (score < 0) {
			Application.LoadLevel("Lose");
			restart = true;
		}
			//our win statement and its restart public bool
		if (score >= 100) {
			Application.LoadLevel("Win");
			restart = true;
		}
	}
		//these are the objects that we use in the game and where they get spawned, Y axis start is 10 for weed and pigs, and always has Z value 0.
	public virtual void spawnWeed(){
		// Integer Range excludes its max, so weed x runs -10 to 9. The float Range used for blunts
		// includes both ends.
		Instantiate(weed, new Vector3(Random.Range(-10,10), 10, 0), Quaternion.identity);
	}
	public virtual void spawnBlunt(){
		Instantiate(blunt, new Vector3(Random.Range(-9.5f, 9.5f), 4f, 0), Quaternion.identity);
	}
	public virtual void spawnDolphin(){
		Instantiate(dolphin, new Vector3(Random.Range(-9.5f, 9.5f), 4.5f, 0), Quaternion.identity);
	}
	public virtual void spawnPig(){
		Instantiate(pig, new Vector3(Random.Range(-10,10), 10, 0), Quaternion.identity);
	}
		//sendmessages for the different scoring objects, the sound is called in these methods as well.
	public virtual void Score(){
		score += 1;
		textBox.text = score + "% High";
		weedSound.Play ();
	}
	public virtual void DoubleScore(){
		score += 5;
		textBox.text = score + "% High";
		dolphinSound.Play ();
		
	}
	public virtual void FiveScore(){
		score += 10;
		textBox.text = score + "% High";
		dolphinSound.Play ();
		
	}
	public virtual void MinusScore(){
		score -= 10;
		textBox.text = score + "% High";
		pigSound.Play ();
	}
}
