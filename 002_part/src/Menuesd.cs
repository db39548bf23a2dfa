/*
 * Draws a main menu with background, title and two image buttons: one loads scene 1, the other
 * opens a store page unless running in the Windows editor. While the static isQuit flag is set, a
 * quit dialog replaces these buttons. Escape toggles isQuit in Update, and the dialog's buttons
 * either quit the application or clear the flag.
 */
using UnityEngine;
using System.Collections;

public class Menuesd : MonoBehaviour {
	public Texture texQuit;
	public Texture BG;
	public Texture closebuttondialog;

	public GUISkin mySkin;
	public  AudioClip buttonClick;
	public Texture download;
	public Texture title;
	
	public  Texture levelCleared;
	public Texture soundPop;
	/// <summary>
	/// SW and SH are read once when the component is created, so rects built from them do not
	/// follow later resolution changes, unlike the title rect, which reads Screen directly.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	public GameObject textur;

	/// <summary>
	/// Static, so the flag is shared by every Menuesd and keeps its value across scene loads.
	/// </summary>
	public static bool isQuit;
	public void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	
	public bool closeDialog = true;
	public void loadDisplayAd()
	{
	}
	
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		// Runs every frame and needs a Rigidbody on this object, since GetComponent returns null
		// without one.
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			// Each Escape press flips the flag: a first press opens the dialog and a second closes
			// it.
			isQuit = !isQuit;
		}
	}
	
	 private bool soundSetting = false;
		
		private Rect rectTryMe = new Rect (0, Screen.height - (Screen.height * 0.256f), (Screen.height * 0.256f), (Screen.height * 0.256f));
		private bool istexTryMe = true;
	public void OnGUI () {
		
		GUI.skin = mySkin;
	
		GUI.DrawTexture( new Rect(SW* 0.05f, SH * 0.05f, SW * 0.4f , SH * 0.6f) ,levelCleared);
		// IMGUI paints in call order, so BG covers levelCleared where the two overlap.
		GUI.DrawTexture( new Rect(SW* 0.05f, SH * 0.02f, SW * 0.34f , SH * 0.8f) ,BG);
		GUI.DrawTexture( new Rect(Screen.width*0.6f, Screen.height*0.01f, Screen.width*0.4f, Screen.height*0.4f), title);
		             
		if(!isQuit){
			
			
			// This class never sets closeDialog back to true, so after one click the close button
			// stays hidden.
			if(closeDialog &&GUI.Button( new Rect(SW* 0.73f, SH * 0.21f, SW * 0.04f , SH * 0.06f), "", mySkin.customStyles[0])){
				closeDialog = false;
				soundSetting = false;
			}

			
			 // Needs customStyles to hold at least four entries, since indices 0, 2 and 3 are
			 // used.
			 if (GUI.Button(new Rect(SW * 0.13f, SH * 0.33f, SW * 0.17f , SH * 0.17f), "", mySkin.customStyles[2]) ){
				
				StartCoroutine(Load());
				Application.LoadLevel( 1);
				audio.PlayOneShot(buttonClick, 2);
				
				
				
			}
			 if (GUI.Button(new Rect(SW * 0.14f, SH * 0.47f, SW * 0.17f , SH * 0.17f), "", mySkin.customStyles[3])  ){
				
				audio.PlayOneShot(buttonClick, 2);
				if(Application.platform != RuntimePlatform.WindowsEditor)	Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
				
			}
		
				
			
		} else {
			GUI.DrawTexture( new Rect(SW* 0.25f, SH * 0.3f, SW * 0.5f , SH * 0.421f) ,texQuit);
			
			// Width and height both come from SH, so the button keeps its shape on any aspect
			// ratio: 135 x 70.2 at a height of 1080.
			if(GUI.Button( new Rect(SW* 0.27f, SH * 0.618f, SH * 0.125f , SH * 0.065f), "", mySkin.customStyles[0]))
				Application.Quit();
			if(GUI.Button( new Rect(SW* 0.65f, SH * 0.62f, SH * 0.125f , SH * 0.065f), "", mySkin.customStyles[0])){
				
				Menuesd.isQuit = false;
				
				
				
			}
			// This runs on every OnGUI pass while the dialog is shown, not only when a button is
			// clicked.
			print("Yes button clicked");
		}
		
		
	}

	public void LoadMyResources () {
		
		
		
	}

	
	
	
	
	
	public IEnumerator Load() {
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
		// Waits zero seconds, so the coroutine finishes on the next frame.
		yield return new WaitForSeconds (0);

		
		
		
	}
	
}
