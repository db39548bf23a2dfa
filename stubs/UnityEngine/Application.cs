// Stand-in for Unity's application services (Application, PlayerPrefs, Handheld, Time, Debug,
// AndroidJavaClass, AndroidJavaObject): scene loads, store pages, quitting and the activity
// indicator are logged; PlayerPrefs is a key-value store for the run, not the device's storage.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		Android = 11
	}

	public static class Application
	{
		// The scene now loaded: the host sets it for a setup, and LoadLevel at the end of its frame.
		public static int loadedLevel { get; set; }

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		// The current scene ends at the end of this frame.
		public static void LoadLevel(int index)
		{
			Engine.Log("LoadLevel " + index);
			Engine.levelToLoad = index;
		}

		public static void Quit()
		{
			Engine.Log("Quit");
		}

		public static void OpenURL(string url)
		{
			Engine.Log("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Engine.Log("PlayerPrefs " + key + " = " + value);
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Engine.Log("PlayerPrefs " + key + " = " + value);
		}

		public static void Save()
		{
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Engine.Log("SetActivityIndicatorStyle " + style);
		}

		public static void StartActivityIndicator()
		{
			Engine.Log("StartActivityIndicator");
		}
	}

	public class AndroidJavaClass
	{
	}

	public class AndroidJavaObject
	{
	}

	public static class Time
	{
		// Seconds since the run started.
		public static float time { get; internal set; }

		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log("Log " + message);
		}

		// Nothing is drawn: there is no renderer.
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
