/*
 * Shows the third level-select screen with the "Level-3" texture. The back button loads scene 2
 * two seconds after a click. The next button only logs a message, since this class has no
 * LoadLevelsNext.
 */
using UnityEngine;
using System.Collections;

public class Loadmenu13 : MonoBehaviour {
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
		
		
		
		
		// On 1920x1080 this rect is at (1689.6, 756) with size 192 x 108, and the button below
		// reuses it exactly.
		GUI.DrawTexture( new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), nextbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.88f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[0])){
			// Clicking next ends here, with no Invoke and no scene change.
			print("no");
		}
		
		GUI.DrawTexture( new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height *0.1f), backbuttn);
		if(GUI.Button(new Rect(Screen.width * 0.05f,  Screen.height*0.7f, Screen.width * 0.1f, Screen.height * 0.1f), "", mySkin.customStyles[1])){
			// The string must match the LoadLevelsBack method name, or nothing runs when the delay
			// ends.
			Invoke("LoadLevelsBack",2);
		}
		
		
		
		
	}
	
	
	
	public void loadResource () {
		
		nextbuttn = Resources.Load("next",  typeof(Texture)) as Texture;
		backbuttn = Resources.Load("previous",  typeof(Texture)) as Texture;
		
		LevelThree = Resources.Load("Level-3",  typeof(Texture)) as Texture;
		
		
		
		
	}
	
	
	
	
	public void LoadLevelsBack() {
		StartCoroutine(Load());
		
		Application.LoadLevel(2);
		
		
	}
	
	
	
	public IEnumerator Load() {
		// Large is an Android style; the indicator starts before the two-second wait.
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (2);
	}
	
}
