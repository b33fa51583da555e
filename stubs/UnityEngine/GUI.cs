// Stand-in for the Unity engine: the immediate-mode GUI and the screen. Every item a GUI pass draws
// is recorded as a line in Host.screen; a tap goes to the first Button of the next pass that holds it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public Font font;
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;

		public static bool Button(Rect position, Texture image) { return Button(position, image, ""); }
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw("Button", position, image);
			if (Host.tap == null || !position.Contains(Host.tap.Value)) return false;
			Host.tap = null;
			return true;
		}

		public static void Label(Rect position, string text) { Draw("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text); }
		public static void Box(Rect position, string text) { Draw("Box", position, text); }
		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text + " " + style.name); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Draw("Box", position, image); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", position, image); }

		static void Draw(string kind, Rect position, Texture image) { Draw(kind, position, image ? image.name : "(none)"); }
		static void Draw(string kind, Rect position, string text) { Host.screen.Add(kind + " " + position + " " + text); }
	}
}
