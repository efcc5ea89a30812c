// the unity player's part: builds the four scenes as their scene files would hold them, runs the frames,
// reads the keys held from standard input, one line a step, and prints a line of the screen after each
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Play {
	public string level;
	public int frames;
	/// <summary>
	/// Objects already sent Start. HashSet.Add returns false for one seen before, so each object
	/// gets Start once, in the first frame it is in the scene.
	/// </summary>
	HashSet<GameObject> started = new HashSet<GameObject>();
	// the pairs of colliders that overlapped in the last frame
	HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

	/// <summary>
	/// Each input line runs its frames and prints one screen line. The loop ends at the end of
	/// input.
	/// </summary>
	public static void Main() {
		Play play = new Play("Start");
		string line;
		while ((line = System.Console.ReadLine()) != null)
			System.Console.WriteLine(play.Step(line));
	}

	/// <summary>
	/// Time.time is static and shared, so a new Play resets it. Since frames starts at 0, the first
	/// frame's time is 0.02.
	/// </summary>
	public Play(string level) {
		Time.time = 0;
		Load(level);
	}

	public void Load(string name) {
		level = name;
		// Cleared here, so a scene change handled at the end of Frame is not loaded again in the
		// next frame.
		Application.levelToLoad = null;
		GameObject.scene = name switch {
			"Start" => new List<GameObject> { new GameObject("Splash", new start_script()) },
			"Weed_Heaven" => WeedHeaven(),
			"Win" => new List<GameObject> { new GameObject("Win", new Renderer(), new Win_script { movTexture = new MovieTexture() }) },
			"Lose" => new List<GameObject> { new GameObject("Lose", new Lose_script()) },
			_ => throw new System.ArgumentException("no scene " + name)
		};
	}

	static List<GameObject> WeedHeaven() {
		// The prefabs are built here but not added to the scene, so only their clones take part in
		// frames and collisions.
		GameController controller = new GameController {
			textBox = new Text { text = "0% High" },
			image = new Image(),
			weedSound = new AudioSource { name = "weedSound" },
			pigSound = new AudioSource { name = "pigSound" },
			dolphinSound = new AudioSource { name = "dolphinSound" },
			weed = Prefab("weed", new Weed_Movement(), -2),
			blunt = Prefab("blunt", new Blunt_Movement(), 0),
			dolphin = Prefab("dolphin", new Dolphin_Movement(), 0),
			pig = Prefab("pig", new Police_Movement(), -2)
		};
		Rigidbody2D body = new Rigidbody2D();
		Rihanna_Movement movement = new Rihanna_Movement { moveLeft = KeyCode.LeftArrow, moveRight = KeyCode.RightArrow, moveUp = KeyCode.UpArrow, moveDown = KeyCode.DownArrow, speed = 5, rb = body };
		GameObject rihanna = new GameObject("Rihanna", movement, body, new Collider2D());
		rihanna.tag = "Player";
		rihanna.transform.position = new Vector3(0, -4, 0);
		return new List<GameObject> {
			new GameObject("GameController", controller, controller.textBox, controller.image, controller.weedSound, controller.pigSound, controller.dolphinSound),
			rihanna
		};
	}

	// a pickup's prefab: weed and pig fall, as gravity makes them
	static GameObject Prefab(string name, MonoBehaviour script, float fall) {
		// The fall is a y velocity in units per second. Frame moves a body by velocity/50 each
		// frame, so -2 moves 0.04 down per frame.
		return new GameObject(name, script, new Collider2D(), new Rigidbody2D { velocity = new Vector2 { y = fall } });
	}

	// one fixed step of 1/50 s with these keys held
	public void Frame(params KeyCode[] keys) {
		// frames is incremented before the division, so frame 50 gives time 1.00.
		Time.time = ++frames / 50f;
		Input.held = new HashSet<KeyCode>(keys);
		// ToList takes a copy of the scene, so a clone added during Update is not visited until
		// the next frame, and then it gets Start before Update.
		foreach (GameObject obj in GameObject.scene.ToList()) {
			if (started.Add(obj))
				obj.SendMessage("Start");
			obj.SendMessage("Update");
		}
		// Bodies move only after every script has run this frame.
		foreach (GameObject obj in GameObject.scene) {
			Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
			if (body != null) {
				obj.transform.position.x += body.velocity.x / 50;
				obj.transform.position.y += body.velocity.y / 50;
			}
		}
		// two colliders that begin to overlap, within a unit on each axis, trigger each other
		List<Collider2D> colliders = GameObject.scene.Select(obj => obj.GetComponent<Collider2D>()).Where(collider => collider != null).ToList();
		// Pairs are keyed in collider-list order. A pair that already overlapped last frame is not
		// triggered again.
		HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
		for (int i = 0; i < colliders.Count; i++) {
			for (int j = i + 1; j < colliders.Count; j++) {
				Collider2D a = colliders[i], b = colliders[j];
				Vector3 p = a.transform.position, q = b.transform.position;
				// For example, positions (0, -4) and (0.5, -3.2) differ by 0.5 and 0.8, both under
				// 1, so they overlap. A difference of exactly 1 does not count.
				if (System.Math.Abs(p.x - q.x) < 1 && System.Math.Abs(p.y - q.y) < 1 && overlapping.Add((a, b)) && !touching.Contains((a, b))) {
					// SendMessage looks the method up by name, so an object whose scripts lack
					// OnTriggerEnter2D ignores it.
					a.gameObject.SendMessage("OnTriggerEnter2D", b);
					b.gameObject.SendMessage("OnTriggerEnter2D", a);
				}
			}
		}
		// Because the set is replaced, a pair that separates and then overlaps again triggers
		// again.
		touching = overlapping;
		// Destroys are applied after collisions, so an object destroyed in a trigger stays in the
		// scene for the rest of the frame. A Destroy(obj, 2) made at 1.00 s waits until Time.time
		// reaches 3.00.
		foreach ((Object obj, float time) in Object.destroys.ToList()) {
			if (time > Time.time)
				continue;
			Object.destroys.Remove((obj, time));
			if (obj is GameObject gone)
				GameObject.scene.Remove(gone);
			else if (obj is Component part)
				part.gameObject.components.Remove(part);
		}
		// A scene asked for during this frame replaces the current one only now, after everything
		// else has run.
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	// a line of input: the keys held, then optionally *N to hold them for N frames
	public string Step(string line) {
		// For example, "leftarrow upArrow*50" splits into the keys "leftarrow upArrow" and the
		// count "50".
		string[] words = line.Split('*');
		// Names are matched to KeyCode ignoring case, and an unknown name throws. An empty key
		// part means no keys, so "" runs one frame with nothing held and "*50" runs fifty.
		KeyCode[] keys = words[0].Split(' ', System.StringSplitOptions.RemoveEmptyEntries).Select(key => System.Enum.Parse<KeyCode>(key, true)).ToArray();
		// Without a '*' one frame runs. A count of 0 runs none but still returns the screen.
		for (int i = words.Length > 1 ? int.Parse(words[1]) : 1; i > 0; i--)
			Frame(keys);
		return Screen();
	}

	public string Screen() {
		// The line opens like "2.00s Start", then each object adds its name and its position to
		// one decimal.
		string screen = $"{Time.time:F2}s {level}";
		foreach (GameObject obj in GameObject.scene) {
			screen += $" | {obj.name} {obj.transform.position}";
			foreach (Component part in obj.components) {
				if (part is Text text)
					screen += $" \"{text.text}\"";
				if (part is Image image)
					screen += $" title alpha {image.color.a:F2}";
				// A sound is listed only once it has been played.
				if (part is AudioSource sound && sound.plays > 0)
					screen += $" {sound.name} played {sound.plays}";
				if (part is Rihanna_Movement)
					screen += obj.transform.localScale.x < 0 ? " facing left" : " facing right";
				// Only a Renderer whose texture is a MovieTexture that is playing adds anything.
				if (part is Renderer renderer && renderer.material.mainTexture is MovieTexture movie && movie.isPlaying)
					screen += movie.loop ? " movie playing looped" : " movie playing";
			}
		}
		return screen;
	}
}
