// The host's part: `dotnet run --project example -- SETUP` builds that setup, then reads commands,
// one a line, from standard input: wait SECONDS, click X Y, key KEYCODE, show,
// call COMPONENT.METHOD, scene SETUP.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
	public static int Main(string[] args)
	{
		Setups.Build(args.Length > 0 ? args[0] : "splash");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			switch (words[0])
			{
				case "wait": Engine.Wait(Number(words[1])); break;
				case "click": Engine.Click(Number(words[1]), Number(words[2])); break;
				case "key": Engine.Key(Enum.Parse<KeyCode>(words[1])); break;
				case "show": Show(); break;
				case "call": Call(words[1]); break;
				case "scene": Setups.Build(words[1]); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		return 0;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// Calls a public method of the first active component of that type, as a scene's UI button would.
	static void Call(string target)
	{
		string[] parts = target.Split('.');
		Component component = Object.FindObjectsOfType(typeof(Component)).Cast<Component>().First(c => c.GetType().Name == parts[0]);
		component.GetType().GetMethod(parts[1]).Invoke(component, null);
	}

	// What the last frame drew, then each active object with its position and playing clips.
	static void Show()
	{
		foreach (string draw in Engine.Draws) Console.WriteLine("  " + draw);
		foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
		{
			string path = t.gameObject.name;
			for (Transform p = t.parent; p != null; p = p.parent) path = p.gameObject.name + "/" + path;
			string playing = t.animation ? string.Join(", ", t.animation.Cast<AnimationState>().Where(s => t.animation.IsPlaying(s.name)).Select(s => s.name)) : "";
			Console.WriteLine("  object " + path + " " + t.position + (playing.Length > 0 ? " playing " + playing : ""));
		}
	}
}
