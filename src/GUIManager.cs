/*
 * Runs the menus and in-game screens for the whole game. Update reads
 * GameManager.Instance.mainstate each frame and shows the one panel that matches it, so button
 * callbacks only change that state, Time.timeScale or the loaded scene. The mission callbacks fill
 * msg and levelToLoad and start a typewriter effect: Update adds one character to Instructiontext
 * every 0.1 seconds, and InstructionsOff later loads levelToLoad. Unlock progress lives in
 * PlayerPrefs under "UnlockedLevels": Start reads it and MissionComplete raises it. The control
 * scheme is kept under "Controls". Other components reach this object through the static Instance
 * set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake with no duplicate check, so the GUIManager that woke most recently is the
    /// one Instance returns.
    /// </summary>
    private static GUIManager instance;
    public static GUIManager Instance{ get { return instance; }}

    //UI objects for different game screens in the project
    public Text Instructiontext;
    public Text TimeRemianing;
    public bool meKilled;
    public bool Isplaying;
    public bool hittingOnTarget;
    /// <summary>
    /// StopScene is set true by OnOptions, OnRestart, OnPause, GameOver and MissionComplete, and
    /// cleared by BackinGame and OnResume. This file only writes it.
    /// </summary>
    public bool StopScene;

    public bool Inoptions;


    /// <summary>
    /// Starts at the value saved in PlayerPrefs, or 1 when nothing is saved. Update's
    /// mission-selection branch hides this many lockedTextures entries.
    /// </summary>
    public int unlockedLevels;
    /// <summary>
    /// MissionComplete compares this with unlockedLevels. This file never assigns it.
    /// </summary>
    public int CurrentLevel;


    /// <summary>
    /// Lock overlays in mission order, so entry i covers mission i+1. With unlockedLevels = 3,
    /// entries 0 to 2 are hidden.
    /// </summary>
    public GameObject[] lockedTextures;
    public GameObject First5Missions;
    public GameObject Second5Missions;
    public GameObject MenuDropDown;

    public GameObject instructions;
    public GameObject LoadingImg;
    public GameObject zoomManager, Zoomimg , comingSoon;

    public GameObject HeadShotmsg;

    public GameObject mainMenuObj;
    public GameObject gameHUDObj;
    public GameObject pauseObj;
    public GameObject missionselectionObj;
    public GameObject gameOverObj;
    public GameObject OptionsObj;
    public GameObject quitObj;
	public GameObject MissioncompleteObj;
	public GameObject LoadObj;
    public GameObject healthSlider;
    public GameObject TiltButton;

    public GameObject TouchButton;
    public GameObject TiltButtonOFF;

    public GameObject TouchButtonOFF;

    public GameObject TimeOverMsg, ShotCrowd, Bomb;

	/// <summary>
	/// msg holds the full briefing. msgOut is the part typed so far, and it is cleared before each
	/// briefing so new characters don't append to the old text.
	/// </summary>
	public string msg;
	public string msgOut;
    private float panelTime;

	public int what;
	public int j;
	public int Levels;
	/// <summary>
	/// Scene build index that InstructionsOff loads. Mission1 to Mission10 set 3 to 12 in order.
	/// </summary>
	public int levelToLoad;
	public bool showWord;
	/// <summary>
	/// Countdown to the next typed character. It starts at 1, so the first briefing waits one
	/// second before its first letter; after that Update resets it to 0.1.
	/// </summary>
	public float t = 1f;
	/// <summary>
	/// GameOver reads this to choose TimeOverMsg or ShotCrowd. This file never sets it.
	/// </summary>
	public bool timeOver;

	public bool IsTyping;


	int unlocking;

	public GameObject left;
	public GameObject right;



	void Awake()
	{
		instance = this;
		// Pause, game over and mission complete leave timeScale at 0, so each fresh Awake restores
		// normal time.
		Time.timeScale=1f;
		// Keeps the device screen from dimming or sleeping during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Use this for initialization
	void Start () {

        //Setting the size of instruction text dynamically according to resolution
        Instructiontext.fontSize = (int)(Screen.width*0.03f);

        //Getting the last unlocked level from PlayerPrefs
		unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels",1);
	

	}

    //Getting next 5 misiions when someone clicks right arrow of missions
	public void rightArrowCLick()
	{
		SoundManager.Instance.onButtonClick ();
		// Only one of the two mission pages is active at a time; leftArrowCLick reverses this.
		First5Missions.SetActive (false);
		Second5Missions.SetActive (true);
		
	}
	
    //Getting back to first 5 mission when someone clicks left arroe of missions
	public void leftArrowCLick()
	{
		SoundManager.Instance.onButtonClick ();
		First5Missions.SetActive (true);
		Second5Missions.SetActive (false);
	}


    //this function is called when someone clicks on levels in mission mode(levels list 2)
    //This shows the level instructions
	public void OnList()
	{
		SoundManager.Instance.onButtonClick ();
		// The QUIT branch of Update hides this dropdown again.
		MenuDropDown.SetActive (true);
	}


    //Level1 callback
	public void Mission1()
	{
		// Each MissionN callback resets msgOut and charIndex before opening the briefing. Without
		// the reset, Update would resume at the old index and append to the previous briefing's
		// text.
		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="2 terrorists have made a number of people hostage in the park, kill them within the time";
		// Mission1 maps to scene 3, and each later mission adds one, up to scene 12 for Mission10.
		levelToLoad=3;
	}



    //Level2 callback
	public void Mission2()
	{
		msgOut=string.Empty;
		charIndex=0;
		IsTyping =true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="5 criminals have robbed a bank and are now threat to the public give them a deadly encounter";
		levelToLoad=4;
	}


    //Level3 callback
	public void Mission3()
	{msgOut=string.Empty;
		charIndex=0;
		IsTyping =true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="4 terrorists have entered the university and are now shooting at the students, save the public";
		levelToLoad=5;
	}
    //Level4 callback
	public void Mission4()
	{
		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="a number of terrorists are raiding towards the casino kill 6 of them to save the city";
		levelToLoad=6;
	}
    //Level5 callback
	public void Mission5()
	{
		
		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="a group of 6 terrorists have attacked the hotel on a highway, kill them and save the hostages";
		levelToLoad=7;
	}
    //Level6 callback
	public void Mission6()
	{
		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="5 terrorists have attacked the stadium in the prance help the people run away safely";
		levelToLoad=8;
	}
    //Level7 callback
	public void Mission7()
	{


		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="terrorists are escaping the jail kill them to get the law and order back";
		levelToLoad=9;
	}
    //Level8 callback
	public void Mission8()
	{

		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="7 terrorists have attacked the business centre in the hub of the main city, kill them before they kill the innocents";
		levelToLoad=10;
	}
    //Level9 callback
	public void Mission9()
	{


		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="a VIP convoy is crossing the city and 4 terrorists are on their marks to attack.. spot them and kill them";
		levelToLoad=11;
	}
    //Level10 callback
	public void Mission10()
	{

		msgOut=string.Empty;
		charIndex=0;
		IsTyping=true;
		SoundManager.Instance.onButtonClick ();
		instructions.SetActive (true);
		msg="12 terrorists have are going to attack the theatre in the city, kill them and stop the massacare";
		levelToLoad=12;
	}
    //This method is to enter the game state
	public void GameState(){
		GameManager.Instance.mainstate=GameManager.MainStates.GAME;
	}
    //When someone clicks on close button in instructions this function is called
	public void InstructionsOff()
	{
		// Stops the typewriter and shows LoadingImg, then loads levelToLoad. The lines after the
		// load call still run in this same call, so the state becomes GAME and Isplaying is set.
		IsTyping=false;
	    
		SoundManager.Instance.onButtonClick ();
		LoadingImg.SetActive(true);


		Application.LoadLevel (levelToLoad);
		GameState ();
		instructions.SetActive (false);
		Isplaying = true;
		charIndex = 0;
	}
    //when someone in zoom options, zoom mode is called which activates zoom slider
	public void ZoomManagerOn()
	{
		zoomManager.SetActive (true);
		// GetZoom runs 0.5 seconds after zoomManager is activated, through Invoke.
		Invoke ("GetZoom",0.5f);
	}

	public void GetZoom()
	{
		zoommanager.Instance.GetPlayer ();
	}

    //When options button is clicked this method si called, helps save the zoom settings and graphics settings (this is available in main menu)
	public void OnOptions()
	{
    
		Inoptions=true;
		StopScene=true;

		// "Controls" is 1 when unset, which is the value OnTOuch writes. 0 (written by OnTilt)
		// shows TiltButton; any other value shows TouchButton.
		if (PlayerPrefs.GetInt ("Controls", 1) == 0) {
			TiltButton.SetActive (true);
			TouchButton.SetActive (false);
		} else {
			TiltButton.SetActive (false);
			TouchButton.SetActive (true);
		}


		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate=GameManager.MainStates.OPTIONS;
	}

   //This function id called when you see options from in game and not from main menu
	public void BackinGame()
	{
		// Leaves options and returns to the GAME state without reloading anything, clearing the
		// flags that OnOptions set.
		Inoptions=false;
		StopScene=false;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
    //This is url to open other apps which we devleoped
	public void MoreApps()
	{
		SoundManager.Instance.onButtonClick ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=MileVio");
	}

    //This is to call share intent
	public void share()
	{
		
		SoundManager.Instance.onButtonClick ();
		SocialNetworks.ShareURL("Counter Terrorist Ultimate Sniper Operation Battle" , "https://play.google.com/store/apps/details?id=com.milevio.anti.terrorist.swat.ops");
	}
	void OnRight()
	{
        right.SetActive(true);
	}
	
	void OnLeft()
	{
        left.SetActive(true);
	}
	
   //This is ot call shoot method from guns and this is called when we use screen press controls
    public void onShoot()
    {
        // Forwards screen-button shots to GunHanddle.instance.
        GunHanddle.instance.Shoot();

    }
    //To quit the game
	public void OnQuit()
	{
		Application.Quit ();
	}
    //When someone asks to quit from inside game
	public void OnQuitInGame()
	{
		SoundManager.Instance.MenuSounds ();
		// OnPause left timeScale at 0, so it is restored before the menu scene loads.
		Time.timeScale=1f;

		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		LoadingImg.SetActive(true);
		Application.LoadLevel("main menui");
	}

	public void soundoninquit()
	{
		SoundManager.Instance.m1[0].Play ();
	}
    //On restart is called from any game over like time over or player killed
	public void OnRestart()
	{
		SoundManager.Instance.onButtonClick ();
		StopScene=true;
		// Reloads the current scene by its build index with time running again. The zoom scrollbar
		// is zeroed only when zoommanager has a Slider.
		Time.timeScale=1f;

		Application.LoadLevel(Application.loadedLevel);
		GameManager.Instance.mainstate=GameManager.MainStates.GAME;
		if (zoommanager.Instance.Slider != null) {
			zoommanager.Instance.Slider.GetComponent<Scrollbar> ().value = 0f;
		}
	}
    //When someone clicks resume we resume the sounds and the game
	public void OnResume()
	{
        // Undoes OnPause: the state returns to GAME and time runs at normal speed.
        SoundManager.Instance.GameStart_resume();
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate=GameManager.MainStates.GAME;
		Time.timeScale=1f;
	
		StopScene=false;
	}

    //Level menu option is called if some one has to go level menu from pause buttob
	public void OnPause()
	{
		
		// Sets PAUSE and freezes time. Update's PAUSE branch also forces timeScale to 0 every
		// frame, so time stays frozen until the state leaves PAUSE.
		SoundManager.Instance.GameOver_complete_pause ();
		SoundManager.Instance.onButtonClick ();
		StopScene=true;
		Debug.Log ("IN PAUSE");
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		AdsManager.Instance.ShowUnityAdmobHeyzap();

		Time.timeScale = 0f;
	
	}

	public void GameOver()
	{
		
		SoundManager.Instance.GameOver_complete_pause ();
		Debug.Log ("GAmeOverCalling");
		StopScene=true;

		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		// timeOver picks which game-over message is shown; the other one is hidden.
		if (timeOver) {
			TimeOverMsg.SetActive (true);
			ShotCrowd.SetActive (false);
		}
		else {
			TimeOverMsg.SetActive (false);
			ShotCrowd.SetActive (true);
		}

		if (zoommanager.Instance.Slider != null) {
			zoommanager.Instance.Slider.GetComponent<Scrollbar> ().value = 0f;
		}
		AdsManager.Instance.ShowUnityAdmobHeyzap();
		
		Time.timeScale = 0f;

	}

	public void GunSwitch(){
		GunHanddle.instance.SwitchGun();
	}
	public void MissionComplete()
	{
		zoommanager.Instance.Slider.GetComponent<Scrollbar> ().value = 0f;

		SoundManager.Instance.GameOver_complete_pause ();

		StopScene=true;


		// Unlocks a level only when the player finishes the newest unlocked one. With
		// unlockedLevels = 3, finishing level 3 raises it to 4 and saves that, while replaying
		// level 2 changes nothing.
		if (CurrentLevel == unlockedLevels) {
			unlockedLevels++;
			PlayerPrefs.SetInt ("UnlockedLevels", unlockedLevels);
		}
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONCOMPLETE;
		AdsManager.Instance.ShowUnityAdmobHeyzap();
		Time.timeScale = 0f;
	}
    //When we complete one levels, we have to move onto another mission
	public void NextMission()
	{
		Time.timeScale=1f;
		charIndex=0;
		IsTyping =true;
		// Switches to MISSIONSELECTION so the briefing shows over the mission list, then maps the
		// loaded scene to the next mission. Scene 3 (Mission1) opens Mission2, and so on up to
		// scene 11 opening Mission10. Scene 12, the last mission, loads scene 2 and returns to the
		// menu.
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONSELECTION;
		if (Application.loadedLevel == 3) {
			Mission2();
		}
		if (Application.loadedLevel == 4) {
			Mission3();
		}
		if (Application.loadedLevel == 5) {
			Mission4();
		}
		if (Application.loadedLevel == 6) {
			Mission5();
		}
		if (Application.loadedLevel == 7) {
			Mission6();
		}
		if (Application.loadedLevel == 8) {
			Mission7();
		}
		if (Application.loadedLevel == 9) {
			Mission8();
		}
		if (Application.loadedLevel == 10) {
			Mission9();
		}
		if (Application.loadedLevel == 11) {
			Mission10();
		}
		if (Application.loadedLevel == 12) {
			Application.LoadLevel (2);
			SoundManager.Instance.MenuSounds ();
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			LoadingImg.SetActive(true);
		}

	}
    //When Play in menu button is pressed
	public void OnPlayInMenu()
	{
		// Clears msgOut so no leftover briefing text shows when the mission list opens.
		msgOut=string.Empty;
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONSELECTION;
	}
	public void OnPlayBtn()
	{
		// Starts scene 3, the same scene as Mission1, without a briefing, and writes "Kits" as 2
		// first.
		SoundManager.Instance.m1 [0].Pause ();
		LoadingImg.SetActive(true);
		
		PlayerPrefs.SetInt ("Kits", 2);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		SoundManager.Instance.onButtonClick ();
		Application.LoadLevel(3);
	}
    //Control settings
	public void OnTilt()
	{
		// Writes the value that OnOptions reads and flushes it to disk with Save.
		PlayerPrefs.SetInt ("Controls",0);
		PlayerPrefs.Save ();
		TiltButton.SetActive (true);
		TouchButton.SetActive (false);
		SoundManager.Instance.onButtonClick ();
		Debug.Log ("Tilt Settings");
	}
	public void OnTOuch()
	{
		PlayerPrefs.SetInt ("Controls",1);
		TiltButton.SetActive (false);
		TouchButton.SetActive (true);
		SoundManager.Instance.onButtonClick ();
		Debug.Log ("Touch Settings");
	}
	public void StartLevel()
	{
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void BackTOMenu()
	{
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate=GameManager.MainStates.MENU;
		quitObj.SetActive(false);
	}
	public void MsgDeactive()
	{
	}
	/// <summary>
	/// Index of the next briefing character to type; cleared when a briefing opens.
	/// </summary>
	int charIndex;

	// Update is called once per frame
	void Update () {
		//Instruction message
		if (IsTyping) {
			
			// msg must be set before IsTyping turns true, because its Length is read here. One
			// character is added each time t runs out. For an 80-character first briefing, typing
			// takes about 1 + 79 × 0.1 = 8.9 seconds. When charIndex reaches msg.Length, nothing
			// more happens, though IsTyping stays true until InstructionsOff.
			if (charIndex < msg.Length) {
				t -= Time.deltaTime;
				if (t <= 0) {
					SoundManager.Instance.s1[5].Play();
					msgOut=msgOut+msg[charIndex];
					Instructiontext.text=msgOut;
					
					t = 0.1f;
					charIndex++;
				}
				

			}
		}
		//for key press (phone home button or pc ESC key)

		if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			// Escape goes back one screen: MENU to the QUIT prompt, QUIT back to MENU, GAME to
			// PAUSE through OnPause, and OPTIONS or MISSIONSELECTION to MENU. The else-if chain
			// keeps one press from moving more than one step.
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			quitObj.SetActive(false);
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			Debug.Log("ingame");
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause();
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MISSIONSELECTION) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}



		//States management like menu,mission selection,game,pause,gameover,missioncomplete, options, quit
		if(GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
		{

			// Branches guarded by activeSelf switch panels only once, when the state is entered.
			// The PAUSE and GAMEOVER branches have no guard and apply their panels every frame.
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(true);
			missionselectionObj.SetActive(false);
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.MISSIONSELECTION && !missionselectionObj.activeSelf)
		{
			// Bounded by the array length as well, so an unlockedLevels larger than the number of
			// overlays doesn't index past the end.
			for (int i = 0; i < unlockedLevels && i < lockedTextures.Length; i++) {
				lockedTextures[i].SetActive(false);
			}
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			missionselectionObj.SetActive(true);
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
		{
			// Any headshot message left from earlier play is hidden when the HUD comes back.
			HeadShotmsg.SetActive (false);
			Debug.Log("Enetring times");
			gameHUDObj.SetActive(true);
			mainMenuObj.SetActive(false);
			missionselectionObj.SetActive(false);
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
		{
			// Forced every frame, so nothing else can unfreeze time while the state stays PAUSE.
			Time.timeScale=0;
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			pauseObj.SetActive(true);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(true);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.MISSIONCOMPLETE && !MissioncompleteObj.activeSelf)
		{
			Time.timeScale=0;
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			MissioncompleteObj.SetActive(true);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS && !OptionsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			OptionsObj.SetActive(true);
			quitObj.SetActive(false);
		}
		else if(GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			// The quit prompt opens on top of the main menu, which stays visible, and the mission
			// dropdown is closed.
			mainMenuObj.SetActive(true);
			
			pauseObj.SetActive(false);
			MissioncompleteObj.SetActive(false);
			gameOverObj.SetActive(false);
			MenuDropDown.SetActive(false);
			OptionsObj.SetActive(false);
			quitObj.SetActive(true);
		}
	}
}
