// Stand-in for the Unity player loop (no such class in Unity): the host's side of the engine.
// It holds the scene, runs frames at a fixed 0.02 s (Start, Update, due Invokes, coroutines,
// OnGUI), ends the scene on Application.LoadLevel, feeds the host's clicks and keys to Input
// and GUI, and writes every logged event as one line to Out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float resumeAt;
		}

		sealed class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Pending> invokes = new List<Pending>();
		static int frameCount;
		internal static int? levelToLoad;

		// Where logged events go: the console unless the host sets another writer.
		public static TextWriter Out = Console.Out;

		// What the last frame's OnGUI drew, one line a draw.
		public static IReadOnlyList<string> Draws { get { return GUI.draws; } }

		// A new run: empty scene, time 0, empty PlayerPrefs, default screen, no input.
		public static void Reset()
		{
			Clear();
			frameCount = 0;
			Time.time = 0;
			levelToLoad = null;
			Application.loadedLevel = 0;
			Screen.width = 1280;
			Screen.height = 720;
			PlayerPrefs.values.Clear();
			Input.Clear();
			GUI.skin = null;
			GUI.draws.Clear();
			AudioListener.paused = false;
			Random.generator = new System.Random(1);
			UnityEngine.Advertisements.Advertisement.initialized = false;
			Heyzap.HZInterstitialAd.fetched = false;
			StartApp.StartAppWrapper.loaded = false;
			Out = Console.Out;
		}

		// Destroys every object of the scene; their updates, GUI, coroutines and invokes stop.
		public static void Clear()
		{
			foreach (GameObject g in scene)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			scene.Clear();
			routines.Clear();
			invokes.Clear();
		}

		public static void Log(string line)
		{
			Out.WriteLine(line);
		}

		public static void Frame()
		{
			frameCount++;
			Time.time = (float)(frameCount * (double)Time.deltaTime);
			List<MonoBehaviour> behaviours = scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started || !Active(b)) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours)
				if (Runs(b)) Call(b, "Update");
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList())
			{
				invokes.Remove(p);
				if (p.owner.gameObject.activeInHierarchy) Call(p.owner, p.method);
			}
			foreach (Routine r in routines.ToList())
				if (r.frame < frameCount && r.resumeAt <= Time.time && r.owner.gameObject.activeInHierarchy) Step(r);
			// On a release frame OnGUI runs twice, for the release event and then to repaint, as in Unity.
			for (int pass = GUI.released ? 2 : 1; pass > 0; pass--)
			{
				GUI.draws.Clear();
				foreach (MonoBehaviour b in behaviours)
					if (Runs(b)) Call(b, "OnGUI");
				GUI.released = false;
			}
			if (levelToLoad.HasValue)
			{
				Clear();
				Application.loadedLevel = levelToLoad.Value;
				levelToLoad = null;
			}
		}

		// Runs frames for that many seconds of game time.
		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) Frame();
		}

		// A touch at GUI pixel (x, y), origin top-left: a press frame, then a release frame, on which
		// the GUI.Button pressed there returns true, as IMGUI's does.
		public static void Click(float x, float y)
		{
			Press(x, y);
			Release();
		}

		// The touch goes down for this frame (anyKeyDown) and is held (GetMouseButton(0)) until
		// Release. The first GUI.Button under it takes the press.
		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseHeld = true;
			Input.mouseDown = true;
			Frame();
			Input.mouseDown = false;
		}

		public static void Release()
		{
			Input.mouseHeld = false;
			GUI.released = true;
			Frame();
			GUI.pressed = null;
		}

		// A key press lasting one frame.
		public static void Key(KeyCode key)
		{
			Input.keys.Add(key);
			Frame();
			Input.keys.Clear();
		}

		static bool Active(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		// Started and active: one switched on during a frame starts on the next.
		static bool Runs(MonoBehaviour b)
		{
			return b.started && Active(b);
		}

		// Calls a method without parameters by name, whatever its access; nothing if there is none.
		internal static object Call(Component target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float due)
		{
			invokes.Add(new Pending { owner = owner, method = method, due = due });
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		// Runs a routine to its next yield: a WaitForSeconds resumes once its time has passed, any
		// other yield on the next frame.
		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount;
			r.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
		}
	}
}
