/*
 * Keeps music and sound on/off flags as "True"/"False" strings in PlayerPrefs and draws a GUI
 * toggle button for each. Start normalizes both keys so that any value other than "False" becomes
 * "True". Update pauses or resumes all audio from the music flag every frame. OnGUI flips and
 * saves a flag when its button is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundChanger : MonoBehaviour
{
	private Texture musicOnText;

	private Texture musicOffText;

	private Texture texSoundOn;

	private Texture texSoundOff;

	private float SW;

	private float SH;

	private bool soundSetting;

	public AudioClip buttonClick;

	public SoundChanger()
	{
		SW = Screen.width;
		SH = Screen.height;
	}

	public virtual void Start()
	{
		// An unset key reads as an empty string, so on a first run both flags are stored as
		// "True".
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
		LoadMyResources();
	}

	public virtual void Update()
	{
		// Only the music flag drives AudioListener.pause; the sound flag has no effect on playback
		// here.
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			AudioListener.pause = false;
		}
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			AudioListener.pause = true;
		}
	}

	public virtual void OnGUI()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			// Button rectangles are fractions of the screen size captured at construction: a
			// 1920-pixel-wide screen gives x 729.6 and width 480.
			if (GUI.Button(new Rect(SW * 0.38f, SH * 0.37f, SW * 0.25f, SH * 0.13f), "Mousic On"))
			{
				PlayerPrefs.SetString("MusicOn", "False");
				PlayerPrefs.Save();
			}
		}
		else if (GUI.Button(new Rect(SW * 0.38f, SH * 0.37f, SW * 0.25f, SH * 0.13f), "Mousic Off"))
		{
			audio.PlayOneShot(buttonClick, 2);
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			if (GUI.Button(new Rect(SW * 0.38f, SH * 0.56f, SW * 0.25f, SH * 0.13f), "Sound On"))
			{
				PlayerPrefs.SetString("SoundOn", "False");
				PlayerPrefs.Save();
			}
		}
		else if (GUI.Button(new Rect(SW * 0.38f, SH * 0.56f, SW * 0.25f, SH * 0.13f), "SoundOff"))
		{
			audio.PlayOneShot(buttonClick, 2);
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	public virtual void LoadMyResources()
	{
		musicOnText = (Texture)Resources.Load("music-on", typeof(Texture));
		musicOffText = (Texture)Resources.Load("music-off", typeof(Texture));
		texSoundOn = (Texture)Resources.Load("Sound-on", typeof(Texture));
		texSoundOff = (Texture)Resources.Load("Sound-off", typeof(Texture));
	}

	public virtual void Main()
	{
	}
}
