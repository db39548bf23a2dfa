// The objects that each scene would hold, with the inspector fields that the scene would fill:
// placeholder textures, clips and skins, and child objects by the names the scripts look up.
// The tests build the same setups.
using System;
using System.Linq;
using UnityEngine;

public static class Setups
{
	// Replaces the current objects with those of the named setup.
	public static void Build(string name)
	{
		Engine.Clear();
		switch (name)
		{
			case "splash": Splash(); break;
			default: throw new ArgumentException("unknown setup: " + name);
		}
	}

	static GameObject Make(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		return g;
	}

	static Texture2D Tex(string name)
	{
		return new Texture2D { name = name };
	}

	static void Splash()
	{
		Application.loadedLevel = 0;
		Make("SplashScreen").AddComponent<SplashScreen>().splashTexture = Tex("splash");
	}
}
