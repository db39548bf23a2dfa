/*
 * Keeps one level's mission state in public static fields: kill counters, XP, and pause and
 * game-over flags. Start resets that state and works out pixel rectangles from the screen size.
 * OnGUI uses Unity's immediate-mode GUI to draw the pause button, the pause menu, a
 * mission-complete popup or a mission-failed popup, chosen from those flags and counters on every
 * GUI event. The first time a popup is drawn, GetPreferencesData adds this run's xpPoint to the XP
 * total kept in PlayerPrefs and puts the new total into xpEarn. Popup buttons reload the current
 * scene, load scene 1, or save "LevelSel" and load scene 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameControllerScript : MonoBehaviour {
    /// <summary>
    /// Destroyed-target counters that OnGUI compares with fixed totals to decide completion. They
    /// are static, so they outlive a scene reload and depend on Start to zero them.
    /// </summary>
    [System.NonSerialized]
    public static int tankDestroyedCount = 0;
    [System.NonSerialized]
    public static int machineGunDestroyedCount = 0;
    [System.NonSerialized]
    public static int oilTankerDestroyedCount = 0;
    [System.NonSerialized]
    public static int cannonGunDestroyedCount = 0;
   
    /// <summary>
    /// xpPoint is the XP gained in this run. xpEarn is filled by GetPreferencesData with the stored
    /// running total, not just this run's gain, and that total is what the popups display.
    /// </summary>
    [System.NonSerialized]
    public static int xpPoint = 0;
    [System.NonSerialized]
    public static int xpEarn = 0;
    [System.NonSerialized]
    public static int maxHealth = 100;
   
    [System.NonSerialized]
    public static int cannonRocket = 40;
    [System.NonSerialized]
    public static bool isHealthFall = false;
    [System.NonSerialized]
    public static bool isRocketLanucherDestroyed = false;
    [System.NonSerialized]
    public static bool isgameLevelTwo = false;
    /// <summary>
    /// Set by the pause button. Cleared by Resume, Restart and Main Menu, and on every frame that
    /// an end-of-mission popup is showing.
    /// </summary>
    [System.NonSerialized]
    public static bool isPause = false;
    /// <summary>
    /// Instance field that starts true and is cleared by GetPreferencesData, so the PlayerPrefs
    /// total grows only once per scene instance even though OnGUI repeats. A reloaded scene creates
    /// a new instance with it true again.
    /// </summary>
    private bool isGameOver = true;
    /// <summary>
    /// Set only by the two mission-complete branches, which hides the pause button. On failure the
    /// pause button is hidden by EnemyBulletCollision.isPlayerDestroyed instead.
    /// </summary>
    [System.NonSerialized]
    public static bool gameOver = false;
    public GUISkin guiSkin;
    public GUIStyle objectiveFont;
    public GUIStyle scoreStyle;
    public GUIStyle scoreFont;
    public GUIStyle statusFont;
    public GUIStyle missionStatusFont;
    public GUIStyle enemyDescriptionFont;
    public GUIStyle xpEarnFont;
    public GUIStyle resumeFont;
    /// <summary>
    /// Filled by LoadMyResources from Resources. Resources.Load returns null when no asset has that
    /// name.
    /// </summary>
    private Texture pauseBtn;
    private Texture blackFillTexture;
    private Texture meneTex;
    private Texture nextLevelTex;
    private Texture restartTex;
    private Texture popupTex;
    private Texture RestartLevel;
    private Texture Resume;
    private Texture MainMenu;
    /// <summary>
    /// Screen size captured once when the component is created. The pause-menu buttons are laid out
    /// from these, while most other rectangles read Screen.width and Screen.height directly.
    /// </summary>
    private float SW = Screen.width;
    private float SH = Screen.height;
    /// <summary>
    /// Integer pixel layout values, all derived in Start from the screen size at that moment.
    /// </summary>
    private int btnpauseX; 
	private int btnpauseY; 
	private int btnpauseWidth;
	private int btnpauseHeight;
	private int pauseDialogX;
	private int pauseDialogY;
	private int pauseDialogWidth;
	private int pauseDialogeHeight;
	private int restartX;
	private int restartY;
	private int restartWidth;
	private int restartHeight;
	private int MMX;
	private int MMY;
	private int MMWidth;
	private int MMHeight;
	private int resumeX;
	private int resumeY;
	private int resumeWidth;
	private int resumeHeight;
	private int labelX;
	private int labelY;
	private int labelWidth;
	private int labelHeight;
	private int wonX;
	private int wonY;
	private int wonWidth;
	private int wonHeight;
	private int titleX;
	private int titleY;
	private int titleWidth;
	private int titleHeight;
	private int detailX;
	private int detailY;
	private int detailWidth;
	private int detailHeight;
	private int earnedX;
	private int earnedY;
	private int earnedWidth;
	private int earnedHeight;
	private int buttonX;
	private int buttonY;
	private int buttonWidth;
	private int buttonHeight;
    private  string messageString;
    private bool isAdsFire = false;
    private bool isAdsFirePause = true;
	[System.NonSerialized]
	public static AndroidJavaClass pluginClassP = null;
	[System.NonSerialized]
	public static AndroidJavaObject jObjectP = null; 

	/// <summary>
	/// Resets every static value before the level starts, including
	/// EnemyBulletCollision.isPlayerDestroyed, then loads textures and computes layout. Example at
	/// 1920x1080: the pause button is 160x160 at x 1680 (1920-160-80), y 80.
	/// </summary>
	public virtual void Start () {

        gameOver = false;
	    isHealthFall = false;
	    isRocketLanucherDestroyed = false;
	    isgameLevelTwo = false;
	    isPause = false;
	    maxHealth = 100;
	    //enemy counter
	    tankDestroyedCount = 0;
	    machineGunDestroyedCount = 0;
        cannonRocket = 40;
	    oilTankerDestroyedCount = 0;
	    cannonGunDestroyedCount = 0;
	    xpPoint = 0;
	    xpEarn = 0;
        EnemyBulletCollision.isPlayerDestroyed = false;
        LoadMyResources();   
        btnpauseWidth=Screen.width/12;
		btnpauseHeight=btnpauseWidth;
		btnpauseX=Screen.width-(btnpauseWidth)-btnpauseWidth/2;
		btnpauseY=(btnpauseWidth)/2;
//pauseDilog position
		pauseDialogWidth=(int)(Screen.width/2.7f);
		pauseDialogeHeight=(int)(Screen.height/2.2f);
		pauseDialogX=(Screen.width/2)-(pauseDialogWidth/2);
		pauseDialogY=pauseDialogeHeight/4;
//restart button position
		restartWidth=pauseDialogWidth/2;
		restartHeight=pauseDialogeHeight/4;
		restartX=(Screen.width/2)-(restartWidth/2);
		restartY=pauseDialogY+pauseDialogeHeight/4;
		
//mainmenu button position 
		MMWidth=restartWidth;
		MMHeight=restartHeight;
		MMX=restartX;
		MMY=restartY+((MMHeight));
//resume button Positim
		resumeWidth=restartWidth;
        resumeHeight = restartHeight;
		resumeX=restartX;
		resumeY=(MMY)+(restartHeight);
//Label postion
		labelWidth=Screen.width/2;
		labelHeight=(int)(Screen.height/3.2f);
		labelX=(Screen.width/2)-(labelWidth/2);
		labelY=(pauseDialogY +pauseDialogeHeight+restartHeight/3);
	
	
//won Position
		wonWidth=(int)(Screen.width/1.7f);
		wonHeight=Screen.height/2;
		wonX=(Screen.width/2)-(wonWidth/2);
		wonY=(Screen.height/2)-(wonHeight/2);
//title position
		titleWidth=(wonWidth);
		titleHeight=wonHeight/6;
		titleX=wonX;
		titleY=wonY;
		
		
//defeated status label position
		
		detailWidth=(int)(wonWidth/2.5f);
		detailHeight=wonHeight/10;
		detailX=wonX+(detailWidth/10);
		detailY=(titleY+titleHeight+titleHeight);
		
///earned status label and xp Point

		
		earnedWidth=wonWidth/2;
		earnedHeight=wonHeight/2;
		earnedX=wonX+(titleWidth/2);
		earnedY=wonY+(wonHeight/2);
//button position
		buttonWidth=(int)(wonWidth/3.5f);
		buttonHeight=wonHeight/8;
		buttonX=wonX+(buttonWidth/2);
		buttonY=wonY+wonHeight+(buttonHeight/2);
		
		
		
	}

	

	
	/// <summary>
	/// Runs for every GUI event, so each branch redraws and re-tests its buttons many times per
	/// frame. The if chain decides what is visible: the pause button, then the pause menu, then one
	/// of three mutually exclusive popups, with level-1 completion checked first, then general
	/// completion, then failure.
	/// </summary>
	public virtual void OnGUI () { 
		// GUISkin is a reference type, so these font sizes are written into the assigned skin
		// asset itself. The skin must have at least 11 custom styles, because index 10 is used
		// below.
		GUISkin mySkin;
		mySkin=guiSkin;
		// At 1920x1080 the sizes become 54, 64 (from width), 43, 27, 36, 40 and 30, because of
		// integer division.
		mySkin.customStyles[2].fontSize=(Screen.height/20);
		mySkin.customStyles[3].fontSize=(Screen.width/30);
		mySkin.customStyles[4].fontSize=(Screen.height/25);
		mySkin.customStyles[5].fontSize=(Screen.height/40);
		mySkin.customStyles[6].fontSize=(Screen.height/30);
		mySkin.customStyles[7].fontSize=(Screen.height/27);
		mySkin.customStyles[8].fontSize=(Screen.height/35);
		
		//if the game is there or not is pause, then show the pause bton.
		if(!isPause && !EnemyBulletCollision.isPlayerDestroyed && !gameOver)
		{
		//Upadting the pause buttun for the particular resolutions
			GUI.DrawTexture(new Rect (btnpauseX,btnpauseY, btnpauseWidth, btnpauseHeight), pauseBtn);
			// An empty-content button in customStyles[0] laid over the drawn texture acts as its
			// click area.
			if( GUI.Button(new Rect (btnpauseX,btnpauseY, btnpauseWidth, btnpauseHeight),string.Empty, mySkin.customStyles[0]))
				isPause = true;
			
		}
		//if the game is paused, then show the three buttons.
		if(isPause && !EnemyTankActivewaypointclear.isNextBox && !EnemyTankActivewaypointclear.isAllCear)
		{
            if (isAdsFirePause)
            {
                isAdsFirePause = false;
            }
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackFillTexture);
            GUI.Label(new Rect(Screen.width * .01f, Screen.height * .01f, Screen.width * 1f, Screen.height * .15f), "Pause", mySkin.customStyles[3]);
            // Width and height both scale from SH, so the button shape does not change with aspect
            // ratio. At 1920x1080 each button is 194x378 at y 410.
            if (GUI.Button(new Rect(SW * 0.27f, SH * 0.38f, SH * 0.18f, SH * 0.35f), Resume, mySkin.customStyles[10]))
            {
                isPause = false;
                isAdsFirePause = true;
            }

            
            if (GUI.Button(new Rect(SW * 0.45f, SH * 0.38f, SH * 0.18f, SH * 0.35f), RestartLevel, mySkin.customStyles[10])) 
            {
                isPause = false;
                // Load only starts the Android activity indicator before the scene loads.
                StartCoroutine(Load());
                Application.LoadLevel(Application.loadedLevel);
                
            }

            if (GUI.Button(new Rect(SW * 0.63f, SH * 0.38f, SH * 0.18f, SH * 0.35f), MainMenu, mySkin.customStyles[10]))
            {
                isPause = false;
                StartCoroutine(Load());
                StartCoroutine(Load());
                Application.LoadLevel(1);
            }
            
        }
        //game completed first episode
        if (machineGunDestroyedCount == 2 && tankDestroyedCount == 9 && Application.loadedLevel == 1)
        {
            gameOver = true;
            isPause = false;
            // Runs GetPreferencesData on the first popup frame only, because that call clears
            // isGameOver.
            if (isGameOver)
                GetPreferencesData();
            //popup window        
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);
            GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", mySkin.customStyles[3]);
            // Subtitle sits titleHeight/1.2 below the title: 75 px at 1080p.
            GUI.Label(new Rect(titleX, titleY + titleHeight / 1.2f, titleWidth, titleHeight), "Mission Completed ", mySkin.customStyles[4]);
            GUI.Label(new Rect(detailX, detailY, detailWidth, detailHeight), "Enemy Tanks", mySkin.customStyles[5]);
            // Each row is one detailHeight below the previous, and values sit one detailWidth
            // right of their labels. At 1080p the rows are at y 450, 504, 558, 612 and 666, with
            // values at x 892.
            GUI.Label(new Rect(detailX + detailWidth, detailY, detailWidth, detailHeight), tankDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + detailHeight, detailWidth, detailHeight), "Machine Guns", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight, detailWidth, detailHeight), machineGunDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 2), detailWidth, detailHeight), "RocketLanucher", mySkin.customStyles[5]);
            // The rocket launcher is a single bool, so it is shown as 1 or 0.
            if (isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 2), detailWidth, detailHeight), "1", mySkin.customStyles[6]);
            else
                GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 2), detailWidth, detailHeight), "0", mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 3), detailWidth, detailHeight), "Cannon Guns", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 3), detailWidth, detailHeight), cannonGunDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 4), detailWidth, detailHeight), "Oil Container", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 4), detailWidth, detailHeight), oilTankerDestroyedCount.ToString(), mySkin.customStyles[6]);

            // At 1080p: x 889.5 (960-70.5), y 432 (540-108).
            GUI.Label(new Rect(earnedX - earnedWidth / 8, earnedY - earnedHeight / 2.5f, earnedWidth, earnedHeight), "XP Earned:", mySkin.customStyles[3]);
            // Placed right of the tally values, at 2.6 row heights, beside the middle of the tally
            // rows, next to the "XP Earned:" label.
            GUI.Label(new Rect(detailX + detailWidth * 2, detailY + detailHeight * 2.6f, detailWidth / 1.2f, detailHeight), xpEarn.ToString(), mySkin.customStyles[7]);
            // Menu loads scene index 1. Next level records LevelSel=2 in PlayerPrefs before
            // loading scene 2.
            if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), meneTex, mySkin.customStyles[9]))
                Application.LoadLevel(1);
            if (GUI.Button(new Rect(Screen.width * 0.51f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), nextLevelTex, mySkin.customStyles[9]))
            {
                PlayerPrefs.SetInt("LevelSel", 2);
                Application.LoadLevel(2);
            }
        }
            //here is the  code for the game completion 
        else if (machineGunDestroyedCount == 7 && tankDestroyedCount == 20)
        {
            gameOver = true;
            // Prints on every GUI event while this branch holds.
            print("Level Complete");
            isPause = false;
            if (isGameOver)
                GetPreferencesData();
            //popup window        
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);
            GUI.Label(new Rect(titleX, titleY, titleWidth, titleHeight), "Game Status", mySkin.customStyles[3]);
            GUI.Label(new Rect(titleX, titleY + titleHeight / 1.2f, titleWidth, titleHeight), "Mission Completed ", mySkin.customStyles[4]);
            GUI.Label(new Rect(detailX, detailY, detailWidth, detailHeight), "Enemy Tanks", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY, detailWidth, detailHeight), tankDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + detailHeight, detailWidth, detailHeight), "Machine Guns", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + detailHeight, detailWidth, detailHeight), machineGunDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 2), detailWidth, detailHeight), "RocketLanucher", mySkin.customStyles[5]);
            if (isRocketLanucherDestroyed)
                GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 2), detailWidth, detailHeight), "1", mySkin.customStyles[6]);
            else
                GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 2), detailWidth, detailHeight), "0", mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 3), detailWidth, detailHeight), "Cannon Guns", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 3), detailWidth, detailHeight), cannonGunDestroyedCount.ToString(), mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, detailY + (detailHeight * 4), detailWidth, detailHeight), "Oil Container", mySkin.customStyles[5]);
            GUI.Label(new Rect(detailX + detailWidth, detailY + (detailHeight * 4), detailWidth, detailHeight), oilTankerDestroyedCount.ToString(), mySkin.customStyles[6]);

            GUI.Label(new Rect(earnedX - earnedWidth / 8, earnedY - earnedHeight / 2.5f, earnedWidth, earnedHeight), "XP Earned:", mySkin.customStyles[3]);
            GUI.Label(new Rect(detailX + detailWidth * 2, detailY + detailHeight * 2.6f, detailWidth / 1.2f, detailHeight), xpEarn.ToString(), mySkin.customStyles[7]);
            // A single menu button centred at 0.4 + 0.2/2 = half the screen width.
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), meneTex, mySkin.customStyles[9]))
                Application.LoadLevel(1);
        }
			//here is the code for game failure
		else if(EnemyBulletCollision.isPlayerDestroyed) 
		{
			isPause = false;
			if (isGameOver)
				GetPreferencesData();
            if (!isAdsFire)
            {
                isAdsFire = true;

            }
		
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.55f), popupTex);
			GUI.Label(new Rect(titleX,titleY,titleWidth,titleHeight),"Game Status",mySkin.customStyles[3]);
			GUI.Label(new Rect(titleX,titleY+(titleHeight/1.2f),titleWidth,titleHeight),"Mission Failed ",mySkin.customStyles[4]);
			GUI.Label(new Rect(detailX,detailY,detailWidth,detailHeight),"Enemy Tanks",mySkin.customStyles[5]);
			GUI.Label(new Rect((detailX+detailWidth),detailY,detailWidth,detailHeight),tankDestroyedCount.ToString(),mySkin.customStyles[6]);
			GUI.Label(new Rect(detailX,(detailY+detailHeight),detailWidth,detailHeight),"Machine Guns",mySkin.customStyles[5]);
			GUI.Label(new Rect((detailX+detailWidth),(detailY+detailHeight),detailWidth,detailHeight),machineGunDestroyedCount.ToString(),mySkin.customStyles[6]);
            GUI.Label(new Rect(detailX, (detailY + (detailHeight*2)), detailWidth, detailHeight), "RocketLanucher", mySkin.customStyles[5]);
			if(isRocketLanucherDestroyed)
				GUI.Label(new Rect((detailX+detailWidth),(detailY+(detailHeight*2)),detailWidth,detailHeight),"1",mySkin.customStyles[6]);
			else
				GUI.Label(new Rect((detailX+detailWidth),(detailY+(detailHeight*2)),detailWidth,detailHeight),"0",mySkin.customStyles[6]);
			GUI.Label(new Rect(detailX,(detailY+(detailHeight*3)),detailWidth,detailHeight),"Cannon Guns",mySkin.customStyles[5]);
			GUI.Label(new Rect((detailX+detailWidth),(detailY+(detailHeight*3)),detailWidth,detailHeight),cannonGunDestroyedCount.ToString(),mySkin.customStyles[6]);
			GUI.Label(new Rect(detailX,(detailY+(detailHeight*4)),detailWidth,detailHeight),"Oil Container",mySkin.customStyles[5]);
			GUI.Label(new Rect((detailX+detailWidth),(detailY+(detailHeight*4)),detailWidth,detailHeight),oilTankerDestroyedCount.ToString(),mySkin.customStyles[6]);
		
			GUI.Label(new Rect(earnedX-(earnedWidth/8),earnedY-(earnedHeight/2.5f),earnedWidth,earnedHeight),"XP Earned:"	,mySkin.customStyles[3]);
			GUI.Label(new Rect((detailX+(detailWidth*2)),(detailY+(detailHeight*2.6f)),detailWidth/1.2f,detailHeight),xpEarn.ToString(),mySkin.customStyles[7]);
    		// Same two-button placement as the level-1 popup, with restart in place of next level.
    		if(GUI.Button(new Rect (Screen.width*0.28f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f),meneTex,mySkin.customStyles[9]))
			{
				StartCoroutine(Load());
				Application.LoadLevel(1);
			}
		//restart button
			if(GUI.Button(new Rect (Screen.width * 0.51f, Screen.height * 0.75f, Screen.width * 0.2f, Screen.height * 0.2f), restartTex, mySkin.customStyles[9]))
				Application.LoadLevel(Application.loadedLevel);
			
		}	
	}
	
	/// <summary>
	/// Names are paths under a Resources folder, without file extensions.
	/// </summary>
	public virtual void  LoadMyResources (){
		pauseBtn =(Texture) Resources.Load("pauseBrn",typeof(Texture));
		blackFillTexture =(Texture) Resources.Load("blackFillout",typeof(Texture));
		meneTex=(Texture)Resources.Load("menus",typeof(Texture));
		nextLevelTex=(Texture)Resources.Load("next level-1",typeof(Texture));
		restartTex=(Texture)Resources.Load("restarts",typeof(Texture));
		popupTex=(Texture)Resources.Load("popup",typeof(Texture));
        RestartLevel = (Texture)Resources.Load("restart 1", typeof(Texture));
        Resume = (Texture)Resources.Load("resume", typeof(Texture));
        MainMenu = (Texture)Resources.Load("menu 1", typeof(Texture));
	}




    /// <summary>
    /// GetInt returns 0 when "XPPoint" is absent. Example: stored 500 plus xpPoint 120 saves 620,
    /// then reads 620 back into xpEarn. It then clears isGameOver so that callers skip it on later
    /// frames.
    /// </summary>
    public virtual void  GetPreferencesData (){
		int storedXPPoint =PlayerPrefs.GetInt("XPPoint");
		int totalXPPoint=storedXPPoint+xpPoint;
		PlayerPrefs.SetInt("XPPoint",totalXPPoint);
		int xpData =PlayerPrefs.GetInt("XPPoint");
        isGameOver = false;
		xpEarn=xpData;
		
			
	}
     /// <summary>
     /// Sets the large indicator style and starts the indicator. WaitForSeconds(0) yields once, and
     /// nothing in this class stops the indicator.
     /// </summary>
     public virtual IEnumerator  Load (){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
}
