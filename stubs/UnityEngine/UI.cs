// stand-in for the Unity engine's UI: the text box and the image the Blunt Dolph scripts use
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Color color = new Color(1, 1, 1, 1);
	}
}
