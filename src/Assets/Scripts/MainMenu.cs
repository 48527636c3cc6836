/*
 * Drives the main menu scene with Unity's immediate-mode GUI. OnGUI redraws every pass on a fixed
 * 1920x1080 layout scaled to the real screen, and bool flags choose which screen is drawn: main
 * buttons, about, cut scene or vehicle selection. Start clears the public static flags and loads
 * score, unlock state and upgrade counters from PlayerPrefs. LateUpdate writes those values back
 * each frame, and OnApplicationQuit saves them. Vehicle and mode choices and upgrade or unlock
 * requests live in public static fields, so other scripts and the InGame scene can read them after
 * the scene changes.
 */
using UnityEngine;



public class MainMenu : MonoBehaviour {
	
	
	
	
	//FLAGS TO DECIDE WHICH VEHICLE TO LOAD.
	public static bool carFlag = false;
	public static bool bikeFlag = false;
	public static bool cycleFlag = false;
	public static bool storyFlag = false;

	//FLAG TO DECIDE WHICH MODE IS SELECTED , STORYMODE OR MISSIONMODE.
	public static bool MissionFlag = false;
	
	
	
	// for GUI Skins
	public GUISkin skin;
	/// <summary>
	/// Built in Start from ScoreFont at size 50 in white, and used for the score, the n / 5 upgrade
	/// labels and the loading text.
	/// </summary>
	GUIStyle scoreStyle;

	//for buttons and clicks and more...
	public static bool ButtonsEnabled = false; 
	/// <summary>
	/// DisableSound follows the sound toggle on the main-button screen and is public static, so
	/// other scripts can read it; both flags are cleared in Start.
	/// </summary>
	public static bool DisableMusic = false;
	public static bool DisableSound = false;

	/// <summary>
	/// Unlock state read from PlayerPrefs: 0 draws the locked button and 1 draws the unlocked one,
	/// while any other value draws neither; a missing key reads as 0, so both vehicles start
	/// locked.
	/// </summary>
	public static int scooterUnlockedInt;  
	public static int carUnlockedInt;
	/// <summary>
	/// Hold the music and sound toggle states; each pass passes them to GUI.Toggle and stores its
	/// result back.
	/// </summary>
	public static bool MusicButtonClicked = false;
	public static bool SoundButtonClicked = false;
	/// <summary>
	/// Which vehicle's upgrade panel is shown; each unlocked vehicle button sets its own flag true
	/// and the other two false, and Start preselects the cycle.
	/// </summary>
	bool CycleUnlockedClicked = false;
	bool ScooterUnlockedClicked = false;
	bool CarUnlockedClicked = false;
	
	//FLAGS TO DECIDE WHICH BUTTON HAS BEEN CLICKED FOR CHECKING UPGRADE AND RELATED STATISTICS.
	bool ShowCutScene = false;
	/// <summary>
	/// Screen switches: while a screen block is drawn it keeps ShowMainMenuButtons false, and its
	/// Back button turns the main buttons back on.
	/// </summary>
	bool ShowVehicleSelecScreen = false;
	bool ShowMainMenuButtons = false;
	bool MaxUpgraded = false;
	string LoadingStr;

	/// <summary>
	/// Pop-up and window flags, all reset in Start; this class raises ShowUpgradedMaxLevel when a
	/// part is already at level 5, and ShowAboutScreen and ShowObjectivesScreen switch the matching
	/// window components on or off.
	/// </summary>
	public static bool ShowNotEnoughCoinsUpgrade = false;
	public static bool ShowDoUwannaUnlock = false;
	public static bool ShowDoUwannaUpgrade = false;
	public static bool ShowUpgradedMaxLevel = false;
	public static bool ShowNotEnoughCoinsUnlock = false;
	public static bool ShowObjectivesScreen = false;
	public static bool ShowAboutScreen = false;	

	/// <summary>
	/// Upgrade and unlock requests raised by the vehicle-selection buttons; a part's request is
	/// withdrawn in the same click if its counter already reads 5 or more.
	/// </summary>
	public static bool WannaUpgradeCycleGear = false;
	public static bool WannaUpgradeCycleTyre = false;	
	public static bool WannaUpgradeCycleEnergy = false;
	public static bool WannaUpgradeScooterEngine = false;
	public static bool WannaUpgradeScooterSuspension = false;
	public static bool WannaUpgradeScooterTyre = false;
	public static bool WannaUpgradeScooterChassis = false;
	public static bool WannaUpgradeCarEngine = false;
	public static bool WannaUpgradeCarSuspension = false;
	public static bool WannaUpgradeCarTyre = false;
	public static bool WannaUpgradeCarChassis = false;
	public static bool WannaUnlockScooter = false;
	public static bool WannaUnlockCar = false;


	//TEXTURES
	
	
	
	//MAINMENU TEXTURES
	public Texture2D CutSceneBG; 
	public Texture2D VehicleSelectionBG;
	public Texture2D AboutScreenBG;
	public Texture2D coins;
	public Texture2D NotEnoughCoinsUpgrade;
	public Texture2D DoUwannaUnlock;
	public Texture2D DoUwannaUpgrade;
	public Texture2D UpgradedMaxLevel;
	public Texture2D NotEnoughCoinsUnlock;
	/// <summary>
	/// Drawn over the selected vehicle's button to mark which panel is showing.
	/// </summary>
	public Texture2D Border;
	

	//GUI RECTS
	Vector3 firstVect3;
	/// <summary>
	/// secondVect3 scales the 1920x1080 design space to the screen and is computed once in Start;
	/// for example, a 1280x720 screen gives 0.667 on both axes, so a rect at x 930 is drawn at x
	/// 620.
	/// </summary>
	Vector3 secondVect3;
	Rect boxRect;
	
	Rect StoryModeRect;
	Rect MissionModeRect;
	Rect AboutRect;
	Rect MusicRect;
	Rect SoundRect;
	Rect fbRect;
	
	Rect CutSceneBG_Rect;
	Rect VehicleSelectionBG_Rect;
	Rect StartFromCutSceneRect;
	Rect BackRect;
	Rect coinRect;
	Rect scoreRect;
	Rect LoadingRect;
	Rect CarUnlockedRect;
	Rect CycleUnlockedRect;
	Rect ScooterUnlockedRect;
	/// <summary>
	/// Each vehicle's locked and unlocked buttons share one rect, so only the one matching its
	/// unlock int shows in that spot.
	/// </summary>
	Rect ScooterLockedRect;
	Rect CarLockedRect;
	Rect CycleTyreUpgradeRect;
	Rect CycleGearUpgradeRect;
	Rect CycleEnergyUpgradeRect;
	Rect ScooterTyreUpgradeRect;
	Rect ScooterChassisUpgradeRect;
	Rect ScooterEngineUpgradeRect;
	Rect ScooterSuspensionUpgradeRect;
	Rect CarTyreUpgradeRect;
	Rect CarChassisUpgradeRect;
	Rect CarEngineUpgradeRect;
	Rect CarSuspensionUpgradeRect;
	Rect ObjectivesRect;
	Rect CancelRect;
	Rect NoRect; 
	Rect YesRect;	
	Rect OkRect;

	Rect AboutScreenRect;
	Rect NotEnoughCoinsUpgradeRect;
	Rect DoUwannaUnlockRect;
	Rect DoUwannaUpgradeRect;
	Rect UpgradedMaxLevelRect;	
	Rect NotEnoughCoinsUnlockRect;
	

	/// <summary>
	/// Coin total, loaded in Start, drawn on the vehicle-selection screen and saved every
	/// LateUpdate.
	/// </summary>
	public static int Score =0;
	public Font ScoreFont;
	/// <summary>
	/// Upgrade level per part; the labels show it out of 5 and the buttons refuse a request once it
	/// is 5 or more.
	/// </summary>
	public static int CycleGearUpgradeCounter;
	public static int CycleTyreUpgradeCounter;
	public static int CycleEnergyUpgradeCounter;

	public static int ScooterEngineUpgradeCounter;
	public static int ScooterSuspensionUpgradeCounter;
	public static int ScooterTyreUpgradeCounter;
	public static int ScooterChassisUpgradeCounter;

	public static int CarEngineUpgradeCounter;
	public static int CarSuspensionUpgradeCounter;
	public static int CarTyreUpgradeCounter;
	public static int CarChassisUpgradeCounter;

	public static int CycleGearUpgradeCost = 10000;
	public static int CycleTyreUpgradeCost = 5000;		
	public static int CycleEnergyUpgradeCost = 5000;	
	
	public static int ScooterEngineUpgradeCost = 20000;
	public static int ScooterSuspensionUpgradeCost = 15000;
	public static int ScooterTyreUpgradeCost = 10000;
	public static int ScooterChassisUpgradeCost = 18000;
	
	public static int CarEngineUpgradeCost = 30000;
	public static int CarSuspensionUpgradeCost = 25000;
	public static int CarTyreUpgradeCost = 20000;
	public static int CarChassisUpgradeCost = 35000;

	public static int ScooterUnlockCost = 500000;
	public static int CarUnlockCost = 1000000;
	
	
	
	
	// INITIALIZING GUI SIZES.
	void Start() 
	{		
		// Static fields keep their values across scene loads, so every flag is put back to its
		// default each time this scene starts; otherwise a vehicle or mode chosen on an earlier
		// visit would carry over.
		DisableMusic = false;
		DisableSound = false;
		
		// PlayerPrefs.GetInt returns 0 for a key that does not exist, so the first run starts with
		// a score of 0.
		Score = PlayerPrefs.GetInt ("Score");
		LoadingStr = "LOADING...";
		scoreStyle = new GUIStyle ();
		scoreStyle.font = ScoreFont;
		scoreStyle.fontSize = 50;
		scoreStyle.normal.textColor = Color.white;
		
	
		// Starts enabled; OnGUI also sets it back to true after each read.
		ButtonsEnabled = true;
		
		carFlag = false;
		bikeFlag = false;
		cycleFlag = false;
		storyFlag = false;
		
		MissionFlag = false;

		ShowObjectivesScreen = false;
		ShowVehicleSelecScreen = false;
		ShowMainMenuButtons = true;
		ShowCutScene = false;

		MusicButtonClicked = false;
		SoundButtonClicked = false;
		// The cycle is preselected, so its panel shows when vehicle selection first opens.
		CycleUnlockedClicked = true;
		ScooterUnlockedClicked = false;
		CarUnlockedClicked = false; 

		ShowNotEnoughCoinsUpgrade = false;
		ShowDoUwannaUnlock = false;
		ShowDoUwannaUpgrade = false;
		ShowUpgradedMaxLevel = false;
		ShowNotEnoughCoinsUnlock = false;
		
		WannaUpgradeCycleGear = false;
		WannaUpgradeCycleTyre = false;
		WannaUpgradeCycleEnergy = false;
		WannaUpgradeScooterEngine = false;
		WannaUpgradeScooterSuspension = false;
		WannaUpgradeScooterTyre = false;
		WannaUpgradeScooterChassis = false;
		WannaUpgradeCarEngine = false;
		WannaUpgradeCarSuspension = false;
		WannaUpgradeCarTyre = false;
		WannaUpgradeCarChassis = false;
		WannaUnlockScooter = false;
		WannaUnlockCar = false;		
		
		//FOR GUI SIZE. 
		boxRect = new Rect (0f, 0f, 1920f, 1080f);
		firstVect3 = new Vector3 (1f, 1f, 1f);
		// Per-axis scale; a 2560x1440 screen gives 1.333 each way, and a non-16:9 screen stretches
		// the two axes by different amounts.
		secondVect3 = new Vector3 (Screen.width / 1920f, Screen.height / 1080f, 1f);
		
		scoreRect = new Rect(130,5,100,10);
		LoadingRect = new Rect(800,1000,100,10);
		
		StoryModeRect = new Rect(930,470,467,161);
		MissionModeRect = new Rect(900,650,528,161);
		AboutRect = new Rect(995,830,343,161);

		MusicRect = new Rect(1720,5,70,70);
		SoundRect = new Rect(1820,5,70,70);
		fbRect = new Rect(1800,970,99,102);
		
		CutSceneBG_Rect = new Rect(0,0,1920,1080);
		StartFromCutSceneRect = new Rect(1560,890,347,176);
		VehicleSelectionBG_Rect = new Rect(0,0,1920,1080);
		BackRect = new Rect(0,930,166,152);
		coinRect = new Rect(15,5,106,50);
		CycleUnlockedRect = new Rect(160,267,268,229);
		ScooterUnlockedRect = new Rect(160,534,268,229);
		CarUnlockedRect = new Rect(160,784,268,229);
		ScooterLockedRect = new Rect(160,534,268,229);
		CarLockedRect = new Rect(160,784,268,229);
		CycleTyreUpgradeRect = new Rect(1180,270,184,253);
		CycleGearUpgradeRect = new Rect(700,260,179,246);
		CycleEnergyUpgradeRect = new Rect(700,700,200,277);
		ScooterTyreUpgradeRect = new Rect(700,700,194,259);
		ScooterChassisUpgradeRect = new Rect(1180,700,247,259);
		ScooterEngineUpgradeRect = new Rect(700,260,222,250);
		ScooterSuspensionUpgradeRect = new Rect(1165,260,292,281);
		CarTyreUpgradeRect = new Rect(700,700,232,259);
		CarChassisUpgradeRect = new Rect(1180,700,254,245);
		CarEngineUpgradeRect = new Rect(700,260,222,250);
		CarSuspensionUpgradeRect = new Rect(1165,260,292,281);
		ObjectivesRect = new Rect(1720,700,185,160);

		CancelRect = new Rect(900,540,344,161);
		NoRect = new Rect(1050,650,344,161);
		YesRect = new Rect(500,650,343,161);
		OkRect = new Rect(900,540,344,161);


		AboutScreenRect = new Rect(0,0,1920,1080);
		NotEnoughCoinsUpgradeRect = new Rect(0,0,1920,1080);
		DoUwannaUnlockRect = new Rect(0,0,1920,1080);
		DoUwannaUpgradeRect = new Rect(0,0,1920,1080);
		UpgradedMaxLevelRect = new Rect(0,0,1920,1080);
		NotEnoughCoinsUnlockRect = new Rect(0,0,1920,1080);

		// Keys match those written in LateUpdate; missing keys read as 0, which means level 0 for
		// parts and locked for vehicles.
		CarChassisUpgradeCounter = PlayerPrefs.GetInt ("CarChassisUpgradeCounter");
		CarEngineUpgradeCounter = PlayerPrefs.GetInt ("CarEngineUpgradeCounter");
		CarTyreUpgradeCounter = PlayerPrefs.GetInt ("CarTyreUpgradeCounter");
		CarSuspensionUpgradeCounter = PlayerPrefs.GetInt ("CarSuspensionUpgradeCounter");

		CycleEnergyUpgradeCounter = PlayerPrefs.GetInt ("CycleEnergyUpgradeCounter");
		CycleGearUpgradeCounter = PlayerPrefs.GetInt ("CycleGearUpgradeCounter");
		CycleTyreUpgradeCounter = PlayerPrefs.GetInt ("CycleTyreUpgradeCounter");
		
		ScooterChassisUpgradeCounter = PlayerPrefs.GetInt ("ScooterChassisUpgradeCounter");
		ScooterEngineUpgradeCounter = PlayerPrefs.GetInt ("ScooterEngineUpgradeCounter");
		ScooterSuspensionUpgradeCounter = PlayerPrefs.GetInt ("ScooterSuspensionUpgradeCounter");
		ScooterTyreUpgradeCounter = PlayerPrefs.GetInt ("ScooterTyreUpgradeCounter");

		scooterUnlockedInt = PlayerPrefs.GetInt("scooterUnlockedInt"); 	
		carUnlockedInt = PlayerPrefs.GetInt("carUnlockedInt"); 
		
	}


	void OnApplicationQuit()
	{
		
		// LateUpdate only calls SetInt each frame; Save writes the stored values to disk.
		PlayerPrefs.Save();	
		

	}

	void LateUpdate()
	{
		// Runs every frame after all Update calls, so changes made to these statics by other
		// scripts during the frame are included.
		PlayerPrefs.SetInt("Score", Score);

        PlayerPrefs.SetInt("scooterUnlockedInt", scooterUnlockedInt); 

        PlayerPrefs.SetInt("carUnlockedInt", carUnlockedInt); 

		PlayerPrefs.SetInt("CarEngineUpgradeCounter", CarEngineUpgradeCounter);
		PlayerPrefs.SetInt("CarChassisUpgradeCounter", CarChassisUpgradeCounter);
		PlayerPrefs.SetInt("CarSuspensionUpgradeCounter", CarSuspensionUpgradeCounter);
		PlayerPrefs.SetInt("CarTyreUpgradeCounter", CarTyreUpgradeCounter);

		PlayerPrefs.SetInt("CycleEnergyUpgradeCounter", CycleEnergyUpgradeCounter);
		PlayerPrefs.SetInt("CycleGearUpgradeCounter", CycleGearUpgradeCounter);
		PlayerPrefs.SetInt("CycleTyreUpgradeCounter", CycleTyreUpgradeCounter);
		
		PlayerPrefs.SetInt("ScooterChassisUpgradeCounter", ScooterChassisUpgradeCounter);
		PlayerPrefs.SetInt("ScooterEngineUpgradeCounter", ScooterEngineUpgradeCounter);
		PlayerPrefs.SetInt("ScooterSuspensionUpgradeCounter", ScooterSuspensionUpgradeCounter);
		PlayerPrefs.SetInt("ScooterTyreUpgradeCounter", ScooterTyreUpgradeCounter);

	}		//GUI DRAWING...
	void OnGUI() {

		// Make the depth low so other scripts can appear over it.
		GUI.depth = 1;
		GUI.skin = skin;
		// Must be set before anything is drawn in this pass; it maps every design-space rect onto
		// the screen with the scale from Start.
		GUI.matrix = Matrix4x4.TRS (firstVect3, Quaternion.identity, secondVect3);
		
		// Making a static background for the main Menu .
		GUI.Box (boxRect, "");
		
		//DISABLE ALL BUTTONS FOR 'NOT ENOUGH COINS' PRESSED.		
		if (ButtonsEnabled == true) {
			
			// GUI.enabled follows ButtonsEnabled for this pass, and then the flag is set back to
			// true, so a false value disables every control for one OnGUI pass only and has to be
			// set again before each pass to keep them off.
			GUI.enabled = true;
		}
		
		 else if (ButtonsEnabled == false) { 

			GUI.enabled = false;
		} 
		
		//KEEP GUI BUTTONS ENABLED - INTERCHANGING BETWEEN ABOVE n BELOW.
		ButtonsEnabled = true ;
		

		if (ShowAboutScreen == true) {
			
			// The about window component on this GameObject is switched to match the flag on every
			// pass; GetComponent needs that component to be attached to this GameObject.
			gameObject.GetComponent<AboutWindowFG> ().enabled = true;
		}
		
		
		 else if (ShowAboutScreen == false) {
						
		gameObject.GetComponent<AboutWindowFG> ().enabled = false;
				} 				


		if (ShowObjectivesScreen == true) {
			
			
			// Same per-pass switching for the objectives window component.
			gameObject.GetComponent<ObjectiveWindow_FG> ().enabled = true;
		}
		
		
		 else if (ShowObjectivesScreen == false) {
						
		gameObject.GetComponent<ObjectiveWindow_FG> ().enabled = false;
				} 				
		
		
		// Main buttons are drawn before the screen blocks, so a click that opens a screen takes
		// effect in the same pass, when that screen's block clears ShowMainMenuButtons.
		if (ShowMainMenuButtons == true) {
			
			
		// The style names passed as the last argument refer to custom styles in the assigned
		// GUISkin.
		if (GUI.Button(StoryModeRect, "", "StoryMode")) 
			{				
			ShowCutScene = true;
			}
		
			if (GUI.Button(MissionModeRect, "", "MissionMode")) 
			{				
				// Mission mode goes straight to vehicle selection, while story mode goes through
				// the cut scene first.
				MissionFlag = true;
				ShowVehicleSelecScreen = true ;			
			}
			
		
			if (GUI.Button(AboutRect, "", "About")) 
			{
				ShowAboutScreen = true;	
			}
			   
		
			// MUSIC BUTTON ON CLICK EVENT
			if (GUI.Toggle(MusicRect, MusicButtonClicked, "", "Music"))
			{				
				// GUI.Toggle returns the toggle's new state after any click, so this if/else
				// simply stores that state.
				MusicButtonClicked = true;				
			}
			else
			{
				MusicButtonClicked = false;	
			}
			
			
			
			// SOUND BUTTON ON CLICK EVENT
			if (GUI.Toggle(SoundRect, SoundButtonClicked, "", "Sound"))
			{				
				SoundButtonClicked = true;				
			}
			else
			{
				SoundButtonClicked = false;	
			}
			
			
			// Mutes the AudioSource on this GameObject while the music toggle is on; the sound
			// toggle only changes DisableSound.
			if (MusicButtonClicked == true)
				{	
					
					audio.mute = true;
				}
				
				
				if (MusicButtonClicked == false)
				{	
					
					audio.mute = false;
				}

		
			if (SoundButtonClicked == true)
			{
				DisableSound = true;
			}
			
			else if (SoundButtonClicked == false)
			{
				DisableSound = false ;
			}
		}
		
		if (ShowAboutScreen == true) 
			{
				// Cleared on every pass for as long as the about screen is up.
				ShowMainMenuButtons = false ;				
	
				// DRAWING THE WHOLE BACKGROUND TOO.
     			   GUI.DrawTexture(AboutScreenRect,AboutScreenBG);
								   
				// CHECKING WHETHER YOU'VE CLICKED THE BACK BUTTON.
				if (GUI.Button(BackRect, "", "Back")) 
				{
					ShowMainMenuButtons = true ;					
					ShowAboutScreen = false ;
				}
			}
		
			if (ShowCutScene == true) 
			{
				ShowMainMenuButtons = false ;			
				
				// DRAWING THE WHOLE BACKGROUND TOO.
				GUI.DrawTexture(CutSceneBG_Rect,CutSceneBG);
				
				
				// CHECKING WHETHER YOU'VE CLICKED THE STORY MODE.
				if (GUI.Button(StartFromCutSceneRect, "", "Start")) 
				{
					// Story mode always starts on the cycle.
					storyFlag = true;	
					cycleFlag = true;				

					// The scene change does not happen inside this call, so isLoadingLevel can be
					// checked right after it; OverlayScreen.StoryModeLoading is set only while a
					// load is reported in progress.
					Application.LoadLevel("InGame");				
					
					if(Application.isLoadingLevel)
					{
						
						OverlayScreen.StoryModeLoading = true;
					}
				}
				
				// CHECKING WHETHER YOU'VE CLICKED THE BACK BUTTON.
				if (GUI.Button(BackRect, "", "Back")) 
				{
					ShowCutScene = false;
					ShowMainMenuButtons = true ;
				}
			}
			
			
			if (ShowVehicleSelecScreen == true) 
			{
				// Keeps the main buttons hidden on every pass; the Back button below clears this
				// screen and turns them back on.
				ShowMainMenuButtons = false ;	
			
					// DRAWING THE WHOLE BACKGROUND TOO.
				GUI.DrawTexture(VehicleSelectionBG_Rect,VehicleSelectionBG);
				GUI.Label (scoreRect, Score + "", scoreStyle);
				
				
				
				// Only raises the flag; the objectives component is enabled near the top of OnGUI
				// on the next pass.
				if (GUI.Button(ObjectivesRect, "", "Objectives")) 
				{
					ShowObjectivesScreen = true ;
					
				}
				
				// CHECKING WHETHER YOU'VE CLICKED THE BACK BUTTON.
				if (GUI.Button(BackRect, "", "Back")) 
				{
					ShowVehicleSelecScreen = false;
					ShowMainMenuButtons = true ;
				}

				
				// MUSIC BUTTON ON CLICK EVENT
				if (GUI.Toggle(MusicRect, MusicButtonClicked, "", "Music"))
				{				
					// The music and sound toggles are drawn again here because the main-button
					// block that also draws them is skipped on this screen.
					MusicButtonClicked = true;				
				}
					else
				{
						MusicButtonClicked = false;	
				}
				
				
				
				// SOUND BUTTON ON CLICK EVENT
				if (GUI.Toggle(SoundRect, SoundButtonClicked, "", "Sound"))
				{				
						SoundButtonClicked = true;				
				}
				else
				{
						SoundButtonClicked = false;	
				}
			
							
				if (MusicButtonClicked == true)
				{	
					
					audio.mute = true;
				}
				
				
				else if (MusicButtonClicked == false)
				{	
					
					audio.mute = false;
				}

							
				
				// DRAW COINS.
				GUI.DrawTexture(coinRect,coins);
				
				
				// ON CLICKING ON THE LOCKED/UNLOCKED PADLOCK IMAGE , CHANGE THE STAT STUFF... 
				
				if (GUI.Button(CycleUnlockedRect, "", "CycleUnlocked")) 
				{
					CycleUnlockedClicked = true ;
					ScooterUnlockedClicked = false;
					CarUnlockedClicked = false;
				}
				

				
				// Locked buttons only raise an unlock request and leave the selected panel
				// unchanged.
				if (scooterUnlockedInt == 0)
				{
					if (GUI.Button(ScooterLockedRect, "", "ScooterLocked")) {
					
					WannaUnlockScooter = true;
					}
				}
				
				if (carUnlockedInt == 0)
				{
					if (GUI.Button(CarLockedRect, "", "CarLocked")) {

					WannaUnlockCar = true;
					}
				}
				
				
				
				// Unlocked buttons switch the selected panel, keeping exactly one of the three
				// selection flags true.
				if (scooterUnlockedInt == 1)
				{
					if (GUI.Button(ScooterUnlockedRect, "", "ScooterUnlocked")) {

					
					ScooterUnlockedClicked = true;
					CycleUnlockedClicked = false;
					CarUnlockedClicked = false;
					}
				}
				
				if (carUnlockedInt == 1)
				{
					if (GUI.Button(CarUnlockedRect, "", "CarUnlocked")) {

					
					CarUnlockedClicked = true;
					CycleUnlockedClicked = false;
					ScooterUnlockedClicked = false;
					}
				}
				





					
					// The selected vehicle's panel draws a border over its button, shows each
					// part's level as n / 5, offers a Start button that loads InGame with that
					// vehicle's flag set, and has one button per upgradeable part.
					if (CycleUnlockedClicked == true) 			
					{
						
						GUI.DrawTexture(CycleUnlockedRect, Border);
						GUI.Label(new Rect(1180,540,100,20), CycleTyreUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(700,540,100,20), CycleGearUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(700,1000,100,20), CycleEnergyUpgradeCounter + " / 5", scoreStyle);
						 					
						
						if (GUI.Button(StartFromCutSceneRect, "", "Start")) 
							{
								// This label is drawn only in the pass in which Start is clicked.
								GUI.Label (LoadingRect, LoadingStr, scoreStyle);
								// Only the vehicle flag is set here; storyFlag stays as Start left
								// it, while MissionFlag was raised on the way to this screen.
								cycleFlag = true;			

								Application.LoadLevel("InGame");
						
						if(Application.isLoadingLevel)											
						{
							
							OverlayScreen.StoryModeLoading = true;
								
						}
					}


						// IF USER CLICKS ON THE CYCLE TYRE UPGRADE BUTTON
						if (GUI.Button(CycleTyreUpgradeRect, "", "CycleTyreUpgrade")) 
						{	
							
							// Example: at counter 5 the request is raised and then withdrawn in
							// the same click, leaving only ShowUpgradedMaxLevel true; at counter 3
							// the request stays raised.
							WannaUpgradeCycleTyre = true;
							if (CycleTyreUpgradeCounter >= 5)
							{
								WannaUpgradeCycleTyre = false;
								ShowUpgradedMaxLevel =  true;
								
							}
							
							
						}
						
						
						// IF USER CLICKS ON THE CYCLE GEARBOX UPGRADE BUTTON
						if (GUI.Button(CycleGearUpgradeRect, "", "CycleGearUpgrade")) 
						{				
						
						WannaUpgradeCycleGear = true;
						if (CycleGearUpgradeCounter >= 5)
							{
								WannaUpgradeCycleGear = false;
								ShowUpgradedMaxLevel = true;
							}
						}
						
						
						// IF USER CLICKS ON THE CYCLE ENERGY UPGRADE BUTTON
						if (GUI.Button(CycleEnergyUpgradeRect, "", "CycleEnergyUpgrade")) 
						{
						
						WannaUpgradeCycleEnergy = true;
						if (CycleEnergyUpgradeCounter >= 5)
							{
								WannaUpgradeCycleEnergy = false;
								ShowUpgradedMaxLevel = true;
							}
						}
						

					} // CYCLE END.  

	

					
					// The scooter panel has four parts, and its label positions match those of the
					// car panel.
					if (ScooterUnlockedClicked == true)
					{
						
						
						GUI.DrawTexture(ScooterUnlockedRect, Border);
						GUI.Label(new Rect(700,990,100,20), ScooterTyreUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(1200,550,100,20), ScooterSuspensionUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(710,540,100,20), ScooterEngineUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(1200,990,100,20), ScooterChassisUpgradeCounter + " / 5", scoreStyle);
						
						
						if (GUI.Button(StartFromCutSceneRect, "", "Start")) 
						{
							GUI.Label (LoadingRect, LoadingStr, scoreStyle);							
							bikeFlag = true;									
							Application.LoadLevel("InGame");
							
							if(Application.isLoadingLevel)											
							{
								
								OverlayScreen.StoryModeLoading = true;
								
							}
						}
						
						
						
						// IF USER CLICKS ON THE SCOOTER TYRE UPGRADE BUTTON
						if (GUI.Button(ScooterTyreUpgradeRect, "", "ScooterTyreUpgrade")) 
						{	
							
							WannaUpgradeScooterTyre = true;
							if (ScooterTyreUpgradeCounter >= 5)
							{
								WannaUpgradeScooterTyre = false;
								ShowUpgradedMaxLevel =  true;
								
							}
							
							
						}
						
						// IF USER CLICKS ON THE SCOOTER ENGINE UPGRADE BUTTON
						if (GUI.Button(ScooterEngineUpgradeRect, "", "ScooterEngineUpgrade")) 
						{	
							
							WannaUpgradeScooterEngine = true;
							if (ScooterEngineUpgradeCounter >= 5)
							{
								WannaUpgradeScooterEngine = false;
								ShowUpgradedMaxLevel =  true;
								
								
							}
							
							
						}
						
						// IF USER CLICKS ON THE SCOOTER CHASSIS UPGRADE BUTTON
						if (GUI.Button(ScooterChassisUpgradeRect, "", "ScooterChassisUpgrade")) 
						{	
							
							WannaUpgradeScooterChassis = true;
							if (ScooterChassisUpgradeCounter >= 5)
							{
								WannaUpgradeScooterChassis = false;
								ShowUpgradedMaxLevel =  true;
								
							}
							
							
						}
						// IF USER CLICKS ON THE SCOOTER SUSPENSION UPGRADE BUTTON
						if (GUI.Button(ScooterSuspensionUpgradeRect, "", "ScooterSuspensionUpgrade")) 
						{	
							
							WannaUpgradeScooterSuspension = true;
							if (ScooterSuspensionUpgradeCounter >= 5)
							{
								WannaUpgradeScooterSuspension = false;
								ShowUpgradedMaxLevel =  true;
								
								
							}
							
							
						}
						


					} // SCOOTERUNLOCKED CLICKED END.
				
					
					// The car panel uses the same layout and rules as the scooter panel, keyed on
					// the car counters and request flags.
					if (CarUnlockedClicked == true)
					{
						GUI.DrawTexture(CarUnlockedRect, Border);
						GUI.Label(new Rect(700,990,100,20), CarTyreUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(1200,550,100,20), CarSuspensionUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(710,540,100,20), CarEngineUpgradeCounter + " / 5", scoreStyle);
						GUI.Label(new Rect(1200,990,100,20), CarChassisUpgradeCounter + " / 5", scoreStyle);
						
						if (GUI.Button(StartFromCutSceneRect, "", "Start")) 
						{
							carFlag = true;									

							Application.LoadLevel("InGame");
							if(Application.isLoadingLevel)											
							{
								
								OverlayScreen.StoryModeLoading = true;
								
							}
						}
						
						
						
						// IF USER CLICKS ON THE CAR TYRE UPGRADE BUTTON
						if (GUI.Button(CarTyreUpgradeRect, "", "CarTyreUpgrade")) 
				 		{	
							
							WannaUpgradeCarTyre = true;							
							if (CarTyreUpgradeCounter >= 5)
							{
								WannaUpgradeCarTyre = false;
								ShowUpgradedMaxLevel =  true;
								
							}
						}
						
						
						// IF USER CLICKS ON THE CAR ENGINE UPGRADE BUTTON
						if (GUI.Button(CarEngineUpgradeRect, "", "CarEngineUpgrade")) 
						{	
							
							WannaUpgradeCarEngine = true;
							if (CarEngineUpgradeCounter >= 5)
							{
								WannaUpgradeCarEngine = false;
								ShowUpgradedMaxLevel =  true;
								
							}
						}
						
						
						// IF USER CLICKS ON THE CAR CHASSIS UPGRADE BUTTON
						if (GUI.Button(CarChassisUpgradeRect, "", "CarChassisUpgrade")) 
						{	
							
							WannaUpgradeCarChassis = true;
							if (CarChassisUpgradeCounter >= 5)
							{
								WannaUpgradeCarChassis = false;
								ShowUpgradedMaxLevel =  true;
								
							}
						}
						
						
						// IF USER CLICKS ON THE CAR SUSPENSION UPGRADE BUTTON
						if (GUI.Button(CarSuspensionUpgradeRect, "", "CarSuspensionUpgrade")) 
						{	
							
							WannaUpgradeCarSuspension = true;
							if (CarSuspensionUpgradeCounter >= 5)
							{
								WannaUpgradeCarSuspension = false;
								ShowUpgradedMaxLevel =  true;
								
							}
						}
					} // CAR UNLOCKED END.
			} // VEHICLE SELECTION END.

		} // ON GUI END
	
	
	
	void LoadInGame()
	{
		// Loads the same InGame scene as the Start buttons, without setting any vehicle or mode
		// flag.
		Application.LoadLevel("InGame");
	}
	
} // MAIN END
