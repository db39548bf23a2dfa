/*
 * Shows the "Level-5" texture, kept in LevelThree, with next/back image buttons. Two seconds after
 * a click, next loads scene 7 and back loads scene 5. Textures come from Resources in Start, and
 * OnGUI redraws them on every pass.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu15 : MonoBehaviour {
	public Texture nextbuttn;
	public Texture backbuttn;
	public Texture LevelThree;
	public GUISkin mySkin;
	// Use this for initialization
	public void Start () {
		loadResource();
	
	}
	
	// Update is called once per frame
	public void Update () {
		print("Ub btaoooo");
	}

	public void OnGUI () {
		
		GUI.skin = mySkin;
		
		GUI.DrawTexture( new Rect(Screen.width * 0.32f,  Screen.height*0.1f, Screen.width * 0.38f, Screen.height *0.15f), LevelThree);
		
		
		
		
		GUI.DrawTexture( new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), nextbuttn);
		// GUI.Button returns true only on the frame the click lands, so each press schedules
		// exactly one delayed call.
		if(GUI.Button(new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[0])){
			print("no");
			// Repeated presses within two seconds each queue another LoadLevelsNext.
			Invoke("LoadLevelsNext", 2);
		}
		
		GUI.DrawTexture( new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), backbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[1])){
			Invoke("LoadLevelsBack", 2);
		}
		
		
		
		
	}
	
	
	
	public void loadResource () {
		
		nextbuttn = Resources.Load("next",  typeof(Texture)) as Texture;
		backbuttn = Resources.Load("previous",  typeof(Texture)) as Texture;
		
		// A null result here means OnGUI receives a null heading texture.
		LevelThree = Resources.Load("Level-5",  typeof(Texture)) as Texture;
		
		
		
		
	}
	
	
	public void LoadLevelsBack() {
		
		StartCoroutine(Load());
		
		// The back target is scene 5, one below this screen's next target.
		Application.LoadLevel(5);
		
		
	}
	
	/// <summary>
	/// Next loads scene 7, the scene after this one.
	/// </summary>
	public void LoadLevelsNext() {
		
		StartCoroutine(Load());
		
		Application.LoadLevel(7);
		
		
	}
	
	public IEnumerator Load() {
		// The activity indicator starts immediately, and the coroutine then idles for two seconds.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
	
}
