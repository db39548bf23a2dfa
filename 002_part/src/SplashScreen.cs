/*
 * Covers the screen with splashTexture and, three seconds later, loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashScreen : MonoBehaviour
{
	public Texture splashTexture;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splashTexture);
		Invoke("LoadMenueScene", 3);
	}

	public virtual void LoadMenueScene()
	{
		Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
