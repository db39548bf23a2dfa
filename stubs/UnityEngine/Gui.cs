// Stand-in for Unity's immediate-mode GUI and input (GUI, GUISkin, GUIStyle, Input, KeyCode,
// Screen, Texture, Resources): draws are recorded for the host to print, and a GUI.Button answers
// the host's click.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class GUI
	{
		internal static readonly List<string> draws = new List<string>();
		internal static Rect? pressed;
		internal static bool released;

		public static GUISkin skin { get; set; }

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", position, image ? image.name : "none");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, "\"" + text + "\"");
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, "\"" + text + "\"");
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw("Button", position, image ? image.name : "none");
			return Clicked(position);
		}

		static void Draw(string kind, Rect position, string what)
		{
			draws.Add(kind + " " + position + " " + what);
		}

		// The first button under a press takes it; it returns true when the touch is released
		// over it.
		static bool Clicked(Rect position)
		{
			if (!position.Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0))) return false;
			if (Input.mouseDown && pressed == null) pressed = position;
			if (!released || !position.Equals(pressed)) return false;
			pressed = null;
			return true;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public enum KeyCode
	{
		Escape = 27,
		Space = 32
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool anyKeyDown { get { return mouseDown || keys.Count > 0; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		internal static void Clear()
		{
			keys.Clear();
			mouseHeld = mouseDown = false;
			mousePosition = Vector3.zero;
			GUI.pressed = null;
			GUI.released = false;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class Resources
	{
		// A Texture2D of that name when Resources/<path>.png is beside the program, else null.
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new Texture2D { name = path } : null;
		}
	}
}
