// stand-in for the Unity engine: time, keyboard, scene loading, log and random numbers; the player sets and reads what they hold
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		// seconds since the game started
		public static float time;
	}

	public enum KeyCode { Return, LeftControl, LeftArrow, RightArrow, UpArrow, DownArrow }

	public static class Input {
		// the keys held down in this frame
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		// unity's names for the keys
		static Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode> {
			{ "return", KeyCode.Return }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow }, { "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }
		};

		public static bool anyKey { get { return held.Count > 0; } }

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}
		public static bool GetKey(string name) {
			return held.Contains(names[name]);
		}
	}

	public static class Application {
		// the scene asked for, loaded at the end of the frame
		public static string levelToLoad;

		public static void LoadLevel(string name) {
			levelToLoad = name;
		}
	}

	public static class Debug {
		// unity's log: standard error, so standard output stays the screen
		public static void Log(object message) {
			System.Console.Error.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
		public static float Range(float min, float max) {
			// Unlike Unity, whose float Range can return max, this one never does.
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
