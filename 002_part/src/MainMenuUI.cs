/*
 * Draws the main menu with Unity's immediate-mode GUI and turns taps into scene loads, stored
 * audio preferences, a help screen or a quit prompt. Start picks the active screen from the loaded
 * scene index, loads the textures from Resources and sizes the layout from the screen. OnGUI then
 * redraws every frame from the bool screen flags, which button handlers and Update change. Music
 * and sound choices are kept as "True"/"False" strings in PlayerPrefs, and isSoundOff is static,
 * so one value is shared by all instances and outlives a scene load.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class MainMenuUI : MonoBehaviour 
{
	private string deviceName;
	
	private bool isMainMenu,isGamePlay,isPause,isMainMenuHelp,isMissionSelection;
	
	#region texture
	private Texture2D mainMenuBG,mainMenuBtnBG;
	private Texture texQuit,PlayBtn,helpBtn,helpText,okBtn,mission1BG;
	private Texture startBtn,instructionBG,nextDisBtn,backBtn,lockText,backText;
	private Texture startDisBtn;
	private Texture musicOnText,musicOffText,soundFxOnText,soundFxOffText;
	
	private Texture texTryme,MoreApps,texShare;
	#endregion
	private bool isQuit;
	
	public GUISkin mySkin;
	private Texture[] MissionsThumbs=new Texture[5]; 
	
	
	[System.NonSerialized]
	public static bool isSoundOff;
	
	
	private int scrollVal;
	private int mainDialogX,mainDialogY,mainDialogWidth,mainDialogheight;
	private int mainButtonX,mainButtonY,mainButtonWidth,mainButtonHeight;
	private int helpImageX,helpImageY,helpImageWidth,helpImageHeight;
	private int startButtonX,startButtonY,startButtonWidth,startButtonHeight;
	private int arrowButtonX,arrowButtonY,arrowButtonWidth,arrowButtonHeight;
	
	
	/// <summary>
	/// Read once when the component is created, so the quit dialog keeps that size. The menu
	/// buttons instead read Screen on every OnGUI call.
	/// </summary>
	private float SW=Screen.width;
	private float SH=Screen.height;
	public int i;
	
	public Texture[] leve1s;
	private AudioSource[] allAudioSources;
	
	
	public GameObject musicOff;
	
	public bool isAdHZAp=true;
	
	
	/// <summary>
	/// The hit area is in Input.mousePosition coordinates, whose origin is bottom-left. With a
	/// height of 1000 it spans y 744 to 1000, which is the same top-left square OnGUI draws in
	/// top-left GUI coordinates.
	/// </summary>
	private Rect rectTryMe=new Rect(0,Screen.height-Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);
	private bool istexTryMe=true;
	[System.NonSerialized]
	public static AndroidJavaClass pluginClass;
		
	[System.NonSerialized]
	public static AndroidJavaObject jObject;
	
	/// <summary>
	/// Collects only the AudioSources that exist when this object awakes. Sources created later are
	/// not in the array.
	/// </summary>
	void Awake()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}
	void Start () 
	{
		
	
		// Scene 1 opens on the main menu and scene 2 is flagged as gameplay. In any other scene no
		// flag is set, so OnGUI draws only the background.
		if(Application.loadedLevel==1)
		{
			isMainMenu=true;isGamePlay=false;isMissionSelection=false;isMainMenuHelp=false;
		}
		if(Application.loadedLevel==2)
		{
			isGamePlay=true;isMainMenu=false;isMissionSelection=false;isMainMenuHelp=false;
		}
		LoadMyResources();
		
		
		// The dialog is half the screen, centred horizontally and anchored to the bottom. At
		// 1920x1080 it sits at (480, 540) with size 960x540. The main button is then 384x192 at
		// (734, 636).
		mainDialogWidth = Screen.width/2;
		mainDialogheight = Screen.height/2;
		mainDialogX = (Screen.width/2) - (mainDialogWidth/2);
		mainDialogY = (Screen.height) - (mainDialogheight);
		
		mainButtonWidth= (int)(mainDialogWidth/2.5f);
		mainButtonHeight = mainButtonWidth/2;
		mainButtonX = (int)(mainDialogX + (mainDialogWidth/2) - (mainButtonWidth/1.7f));
		mainButtonY = mainDialogY + mainButtonHeight/2;
		
		// At 1920x1080 this gives 1476x830 after the int casts. The help screen scales it back by
		// 1.3, which covers about the full screen.
		helpImageWidth = (int)(Screen.width/1.3f);
		helpImageHeight = (int)(Screen.height/1.3f);
		helpImageX = (int)(Screen.width/2 - helpImageWidth/1.7f);
		helpImageY = (int)(Screen.height/2 - helpImageHeight/1.8f);
		
		startButtonWidth = helpImageWidth/4;
		startButtonHeight = helpImageHeight/7;
		startButtonX = helpImageX + helpImageWidth/2 - startButtonWidth/2;
		startButtonY = (int)(helpImageY + helpImageHeight - startButtonHeight*1.2f);
		
		
		arrowButtonWidth = (int)((startButtonWidth/1.6f));
		arrowButtonHeight = (int)(helpImageHeight/1.5f);
		arrowButtonX = 0;
		arrowButtonY = helpImageY + helpImageHeight/2 - arrowButtonHeight/2;
		
		// This runs whatever "SoundOn" holds, so isSoundOff follows the preference only after
		// a sound button is clicked.
		isSoundOff=true;
	}
	
	
	
	
	
	void Update()
{
	// Each Escape press flips isQuit, so a second press closes the quit dialog again.
	if (Input.GetKeyDown(KeyCode.Escape))
		isQuit=!isQuit;
}
void OnGUI()
{
	GUI.skin=mySkin;
	// Drawn before the isQuit branch, so the background also sits behind the quit dialog.
	GUI.DrawTexture(new Rect(0, 0,
					Screen.width, Screen.height), mainMenuBG);
	if(!isQuit)
	{
		if(isMainMenu)
		{
			
			GUI.DrawTexture(new Rect(0, 0,Screen.width, Screen.height), mainMenuBG);
			GUI.DrawTexture(new Rect(mainDialogX, mainDialogY,
					mainDialogWidth, mainDialogheight), mainMenuBtnBG);
			// Any stored value other than "True", including an unset key, takes the else branch.
			// That branch shows the music-on button.
			string storedValue=PlayerPrefs.GetString("MusicOn");
			if(storedValue=="True")
			{
				// While music is on, the button shows the off image. A click stores "False" and
				// activates the musicOff object.
				if(GUI.Button(new Rect(Screen.width *0.82f,Screen.height*0.32f,Screen.width *0.07f,Screen.height*0.19f),musicOffText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("MusicOn","False");
					musicOff.SetActive(true);
				}
			}
			else
			{
				if(GUI.Button(new Rect(Screen.width *0.82f,Screen.height*0.32f,Screen.width *0.07f,Screen.height*0.19f),musicOnText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("MusicOn","True");
					musicOff.SetActive(false);
				}
			}
			
			 storedValue=PlayerPrefs.GetString("SoundOn");
			if(storedValue=="True")
			{
				if(GUI.Button(new Rect(Screen.width *0.82f,Screen.height*0.54f,Screen.width *0.07f,Screen.height*0.19f),soundFxOffText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn","False");
					isSoundOff=true;
				}
			}
			else
			{
				if(GUI.Button(new Rect(Screen.width *0.82f,Screen.height*0.54f,Screen.width *0.07f,Screen.height*0.19f),soundFxOnText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn","True");
					isSoundOff=false;
				}
			}
			
			
			// A press clears isAdHZAp, starts the activity-indicator coroutine and then requests
			// scene 2.
			if(GUI.Button(new Rect(Screen.width *0.43f,Screen.height*0.35f,Screen.width *0.15f,Screen.height*0.25f),PlayBtn,mySkin.customStyles[10]))
			{
				
				if(isAdHZAp)
					isAdHZAp=false;
				StartCoroutine(Load());
				Application.LoadLevel(2);
				
			}
			
			if(GUI.Button(new Rect(Screen.width *0.42f,Screen.height*0.7f,Screen.width *0.16f,Screen.height*0.29f),helpBtn,mySkin.customStyles[0]))
			{
				isMainMenuHelp=true;isMissionSelection=false;isMainMenu=false;
			}
			
			if(GUI.Button(new Rect(Screen.width *0.1f,Screen.height*0.32f,Screen.width *0.07f,Screen.height*0.19f),MoreApps,mySkin.customStyles[0]))
				Application.OpenURL("https://play.google.com/store/search?q=sampledeveloper");
			if(GUI.Button(new Rect(Screen.width *0.1f,Screen.height*0.54f,Screen.width *0.07f,Screen.height*0.19f),texShare,mySkin.customStyles[0]))
			{
				
			}
			
			if(istexTryMe)
				GUI.DrawTexture(new Rect(0,0,Screen.height*0.256f,Screen.height*0.256f),texTryme);
			
			// The image is hidden only on a call where a held press lands inside rectTryMe while
			// it is shown. The next call takes the else branch and shows it again.
			if(rectTryMe.Contains(Input.mousePosition) && Input.GetMouseButton(0) && istexTryMe)
			{
				istexTryMe=false;
			}
			else {istexTryMe=true;}
		}
		
		if(isMainMenuHelp)
		{
			print("Help ---");
			GUI.DrawTexture(new Rect(0, 0,helpImageWidth*1.3f, helpImageHeight*1.3f), helpText);
			
				// Input.anyKeyDown also counts mouse and touch presses, so any tap returns to the
				// main menu.
				if (Input.anyKeyDown)
				{
					
					isMainMenuHelp=false;
					isMainMenu=true;
				}
		}
		
		
	}
	else
	{
		GUI.DrawTexture(new Rect(SW*0.25f,SH*0.3f,SW*0.5f,SH*0.421f),texQuit);
	
	// Both buttons take their width from SH as well as their height. At 1080 pixels tall each is
	// about 292x86, with its top at 0.61 of the screen height. The left one exits the application
	// and the right one only closes the dialog.
	if(GUI.Button(new Rect(SW*0.269f,SH*0.330f+SH*0.28f,SH*0.27f,SH*0.08f),string.Empty,mySkin.customStyles[10]))
	{
		Application.Quit();
	}
	
	if(GUI.Button(new Rect(SW*0.6f,SH*0.330f+SH*0.28f,SH*0.27f,SH*0.08f),string.Empty,mySkin.customStyles[10]))
	{
		isQuit=false;
	}
	}
	

}
	
	public  void LoadMyResources()
	{
		
		// Resources.Load returns null when no asset with that name is in a Resources folder, so a
		// missing texture leaves its field null.
		mainMenuBG=(Texture2D)Resources.Load("menuScreen",typeof(Texture2D));
		mainMenuBtnBG=(Texture2D)Resources.Load("buttonsBg",typeof(Texture2D));
		PlayBtn=(Texture)Resources.Load("Play",typeof(Texture));
		helpBtn=(Texture)Resources.Load("help-btn",typeof(Texture));
		helpText=(Texture)Resources.Load("Helpscreen",typeof(Texture));
		okBtn=(Texture)Resources.Load("okBtn",typeof(Texture));
		mission1BG=(Texture)Resources.Load("mission1",typeof(Texture));
		
		startBtn=(Texture)Resources.Load("startBtn",typeof(Texture));
		instructionBG=(Texture)Resources.Load("instructionBG",typeof(Texture));
		
		
		startDisBtn=(Texture)Resources.Load("startDisable",typeof(Texture));
		nextDisBtn=(Texture)Resources.Load("arrow",typeof(Texture));
		backBtn=(Texture)Resources.Load("arrowBack",typeof(Texture));
		lockText=(Texture)Resources.Load("lock",typeof(Texture));
		backText=(Texture)Resources.Load("backBtn",typeof(Texture));
		
		musicOnText=(Texture)Resources.Load("musicOn 1",typeof(Texture));
		musicOffText=(Texture)Resources.Load("musicOff 1",typeof(Texture));
		soundFxOnText=(Texture)Resources.Load("soundOn 1",typeof(Texture));
		soundFxOffText=(Texture)Resources.Load("soundOff 1",typeof(Texture));
		
		texTryme=(Texture)Resources.Load("texTryme",typeof(Texture));
		texQuit=(Texture)Resources.Load("quit",typeof(Texture));
		MoreApps=(Texture)Resources.Load("moreApps",typeof(Texture));
		texShare=(Texture)Resources.Load("share",typeof(Texture));
		
	}
	
	
	/// <summary>
	/// Sets the Android indicator style to Large and starts the spinner. It then yields once,
	/// through a zero-second wait.
	/// </summary>
	public  IEnumerator  Load()   
	{
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			yield return new WaitForSeconds(0);
	}
	public void Main()
	{}
}
