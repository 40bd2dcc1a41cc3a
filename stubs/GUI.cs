// Stand-in for the Unity engine's immediate-mode GUI. Not the engine: written for this project.
// Nothing is rendered: each call is recorded in the frame's draw list, and a button takes the
// host's click when its rect holds the point.
namespace UnityEngine {
	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
	}

	public class GUISkin : ScriptableObject {
		public GUIStyle label = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public Font font;
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		public static void Label(Rect position, string text) { Label(position, text, skin.label); }
		public static void Label(Rect position, Texture image) { Engine.Draw("Label", position, "" + image, skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw("Label", position, text, style); }
		public static void Box(Rect position, string text) { Engine.Draw("Box", position, text, skin.box); }
		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }
		public static bool Button(Rect position, Texture image) { return Engine.Draw("Button", position, "" + image, skin.button); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Engine.Draw("Button", position, text, style); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) {
			Engine.Draw("Texture", position, image + " uv" + texCoords, null);
		}
	}

	public static class GUILayout {
		// Lays boxes out one under the other from the top left, each one font size plus 10 high.
		public static void Box(string text) {
			GUIStyle style = GUI.skin.box;
			Engine.Draw("Box", new Rect(0, Engine.layoutY, text.Length * style.fontSize / 2, style.fontSize + 10), text, style);
			Engine.layoutY += style.fontSize + 10;
		}
	}
}
