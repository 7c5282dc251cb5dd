// A stand-in for the Unity engine, not Unity: the immediate-mode GUI. Nothing is drawn; each OnGUI pass
// records what would be (a text, or a texture's name) and numbers the buttons in the order they are drawn.
namespace UnityEngine {

	public static class GUI {
		public delegate void WindowFunction (int id);

		public static GUISkin skin;

		public static void Label (Rect position, string text) {
			Engine.Draw(text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.Draw(text);
		}

		public static void Label (Rect position, Texture image) {
			Engine.Draw(image.name);
		}

		// A button without text shows its skin, so it is known by the skin's name.
		public static bool Button (Rect position, string text) {
			return Engine.Button(text != "" ? text : skin ? skin.name : "");
		}

		public static bool Button (Rect position, Texture image) {
			return Engine.Button(image.name);
		}

		public static void Box (Rect position, GUIContent content, GUIStyle style) {
			Engine.Draw(content.text);
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text) {
			func(id);
			return clientRect;
		}
	}

	public static class GUIUtility {
		// Nothing is drawn, so nothing turns.
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) {
		}
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public FontStyle fontStyle;
		public Font font;
	}

	public class GUIStyleState {
		public Color textColor;
		public Texture2D background;
	}

	public class GUISkin : Object {
		public GUIStyle button = new GUIStyle();
	}

	public class GUIContent {
		public static GUIContent none { get { return new GUIContent(); } }

		public string text = "";
	}
}
