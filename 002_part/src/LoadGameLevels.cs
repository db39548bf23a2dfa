/*
 * Shows a level-select screen with a heading texture near the top and two image buttons near the
 * bottom corners. Two seconds after a click, the next button switches to scene 2 and the back
 * button to scene 0. Start loads the textures from Resources, and OnGUI redraws them on every
 * pass.
 */
using UnityEngine;
using System.Collections;

public class LoadGameLevels : MonoBehaviour {

	// Use this for initialization

	public Texture nextbuttn;
	public Texture backbuttn;
	public Texture LevelOne;

	public GUISkin mySkin;
	public void Start () {
		loadResource();
	
	}
	
	// Update is called once per frame

	public void Update () {
	

	}

	public void OnGUI () {
		GUI.skin = mySkin;
		GUI.DrawTexture( new Rect(Screen.width * 0.32f,  Screen.height*0.1f, Screen.width * 0.38f, Screen.height *0.15f), LevelOne);
		
		
		
		
		GUI.DrawTexture( new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), nextbuttn);
		// The button uses the same rect as the texture drawn just before it, so that texture is
		// its visible face. customStyles[0] and [1] require the skin to hold at least two custom
		// styles.
		if(GUI.Button(new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[0])){
			// Invoke finds the method by its name string, so renaming LoadLevelsNext breaks this
			// call. Each further click inside the two seconds queues another call.
			Invoke("LoadLevelsNext", 2);
		}
		
		GUI.DrawTexture( new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), backbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[1])){
			print ("Clicked");
			Invoke("LoadLevelsBack", 2);
			
		}
		
	}

	public void loadResource () {

		nextbuttn = Resources.Load("next",  typeof(Texture)) as Texture;
		backbuttn = Resources.Load("previous",  typeof(Texture)) as Texture;
		
		LevelOne = Resources.Load("Level-1",  typeof(Texture)) as Texture;
		
		

	
	}


	public void LoadLevelsNext() {
		
		// StartCoroutine returns at Load's first yield, so its two-second wait does not hold back
		// the LoadLevel call below; the delay comes only from Invoke.
		StartCoroutine(Load());
		
		Application.LoadLevel(2);
		
		
	}
	
	public void LoadLevelsBack() {
		
		
		StartCoroutine(Load());
		
		Application.LoadLevel(0);
		
		
	}
	
	
	public IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
		
	}
	


}
