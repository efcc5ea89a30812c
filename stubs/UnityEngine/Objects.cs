// stand-in for the Unity engine: its objects, components and scene, only as far as the Blunt Dolph scripts use them
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		// what Destroy asked for: each object with the time it goes, taken out by the player at the end of a frame
		public static List<(Object obj, float time)> destroys = new List<(Object obj, float time)>();

		public static void Destroy(Object obj, float t = 0f) {
			destroys.Add((obj, Time.time + t));
		}
		// a live copy of the prefab, with its tag and copies of its components, at that position
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			// Unlike Unity, the rotation argument is ignored.
			GameObject copy = new GameObject(original.name + "(Clone)", original.components.ConvertAll(part => (Component)part.MemberwiseClone()).ToArray());
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.localScale = original.transform.localScale;
			GameObject.scene.Add(copy);
			return copy;
		}
	}

	public class GameObject : Object {
		// the live objects of the loaded scene; a prefab is not among them
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name, params Component[] parts) {
			this.name = name;
			foreach (Component part in parts) {
				part.gameObject = this;
				components.Add(part);
			}
		}
		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
		public static GameObject Find(string name) {
			return scene.Find(obj => obj.name == name);
		}
		// calls the method of that name on each script of the object that has one
		public void SendMessage(string methodName, object value = null) {
			foreach (Component part in components.ToArray())
				part.GetType().GetMethod(methodName)?.Invoke(part, value == null ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Collider2D : Component { }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class AudioSource : Component {
		// how often it was played: there is no sound device here
		public int plays;

		public void Play() {
			plays++;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public Texture mainTexture;
	}

	public class Texture : Object { }

	// the movie is missing art and there is no video device: it only records that it plays
	public class MovieTexture : Texture {
		public bool loop;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}
}
