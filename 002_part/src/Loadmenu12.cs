/*
 * Shows the second level-select screen with the "Level-2" texture and next/back image buttons. Two
 * seconds after a click, next loads scene 3 and back loads scene 1. Update logs a fixed message
 * every frame.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu12 : MonoBehaviour {
	public Texture nextbuttn;
	public Texture backbuttn;
	public Texture LevelTwo;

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
		
		// The rect scales with the screen: on 1920x1080 the heading sits at (614.4, 108) with size
		// 729.6 x 162.
		GUI.DrawTexture( new Rect(Screen.width * 0.32f,  Screen.height*0.1f, Screen.width * 0.38f, Screen.height *0.15f), LevelTwo);
		
		
		
		
		GUI.DrawTexture( new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), nextbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[0])){
			Invoke("LoadLevelsNext", 2);
		}
		
		GUI.DrawTexture( new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), backbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[1])){
			Invoke("LoadLevelsBack", 2);
		}
		
		
		
		
	}
	
	
	
	public void loadResource () {
		
		// If an asset is missing or is not a Texture, "as Texture" leaves the field null.
		nextbuttn = Resources.Load("next",  typeof(Texture)) as Texture;
		backbuttn = Resources.Load("previous",  typeof(Texture)) as Texture;
		
		LevelTwo = Resources.Load("Level-2",  typeof(Texture)) as Texture;
		
		
		
		
	}
	
	
	public void LoadLevelsBack() {
		// The log runs when Invoke fires, two seconds after the click, not at the click itself.
		print("Clicked");
		StartCoroutine(Load());
		
		Application.LoadLevel(1);
		
		
	}
	
	public void LoadLevelsNext() {
		print("Clicked");
		// The coroutine's wait does not delay this method, so scene 3 starts loading straight
		// after the indicator is shown.
		StartCoroutine(Load());
		
		Application.LoadLevel(3);
		
		
	}
	
	public IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
	
}
