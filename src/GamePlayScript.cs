/*
 * Runs one driving level. Start reads the scene index, picks per-level times from tables, builds a
 * game timer and a coin timer, wires GUI and dialog events to handlers, and slides the level label
 * in with iTween, whose completion calls StartGame. The pause, resume, restart and exit handlers
 * switch Time.timeScale and send Pause messages to the car. SetGameOverWithCrash writes the
 * elapsed time, outcome mode, unlocked levels and cash to PlayerPrefs, then loads the GameOver
 * scene that GameOverScript reads. Static flags share the paused and game-over state with GameGUI
 * and GameTimer.
 */
using UnityEngine;
using System.Collections;

public class GamePlayScript : MonoBehaviour {
	
	public GameGUI	gameGUI;
	
	GameTimer		gameTimer;
	

	public  GameObject Lifebar;
	/// <summary>
	/// Static so other classes can read it through the class name. Start sets it back to 3 on every
	/// level load.
	/// </summary>
	static public int life = 3;
	
	/* Functions  */
	private void ResetGame()
	{
		// These static flags keep their values across scene loads, so they are cleared here.
		// Otherwise a previous game over would keep the pause button disabled and Escape ignored.
		isGameOver = false;
		isGamePaused = false;
		isCrashed = false;

		/* Read current score and money gathered in previous levels */
		totalcash = PlayerPrefs.GetInt("cash", 0);
		totalcoins = 0;

		/* Start Timer */
		gameTimer.Resume( );


		/* Stop Game Start */
		isGameStarted = false;
	}
	
	

	private void Start()
	{
		// Scene index 4 is the first level. It selects entry 0 in the three tables below and the
		// label texture Names/l1, and the 20-entry tables cover scenes 4 to 23.
		level = Application.loadedLevel;
		label = GameObject.Find("Label");
		GUITexture labelTex = (GUITexture)label.GetComponent(typeof(GUITexture));
		labelTex.texture = (Texture2D)Resources.Load("Names/l"+(level-3),typeof(Texture2D));
		life = 3;
		Lifebar.GetComponent<TextMesh>().text = life.ToString();

		// One entry per level, in seconds, indexed by level - 4.
		Level_BestTime = new int[] {15,18,20,23,18,18,25,20,26,19,34,42,30,42,42,32,23,28,44,34};
		Level_WorstTime = new int[] {30,30,30,120,60,30,50,50,55,35,50,50,60,120,120,120,60,60,120,120};
		CoinDelay_Array = new int[] {10,10,10,10,10,17,20,17,18,15,23,21,20,21,30,35,18,20,27,27};

		levelName = (Texture2D)Resources.Load("Names/l"+(level-3),typeof(Texture2D));

		
		 string selectedCarName = PlayerPrefs.GetString("selected_car");


		 // cashlevel is the running cash total. DetectionMoney and CashCalculate change it, and
		 // GameOverScript displays it.
		 cash = PlayerPrefs.GetInt("cashlevel");


		Screen.orientation = ScreenOrientation.LandscapeLeft;

		PlayerPrefs.SetFloat("gametime", 2000);
	

		sound_ignition = (AudioClip)Resources.Load("Sounds/car1",typeof(AudioClip));
		sound_win = (AudioClip)Resources.Load("Sounds/win",typeof(AudioClip));
		sound_fail = (AudioClip)Resources.Load("Sounds/fail",typeof(AudioClip));
		sound_star = (AudioClip)Resources.Load("Sounds/star",typeof(AudioClip));
		sound_touch = (AudioClip)Resources.Load("Sounds/click",typeof(AudioClip));
		sound_crash = (AudioClip)Resources.Load("Sounds/crash",typeof(AudioClip));
		sound_coinMixer = (AudioClip)Resources.Load("Sounds/coins_mixdown5",typeof(AudioClip));

		selectedCar = GameObject.Find(selectedCarName);
		
		// The audio.PlayOneShot calls in this class play through the AudioSource added here.
		this.gameObject.AddComponent(typeof(AudioSource));

		//Game Play Cars
		this.cars_array = new System.Collections.ArrayList();

		/* Read current score and money gathered in previous levels */
		totalcash = PlayerPrefs.GetInt("score", 0);
		totalcoins = 0;

		//Player bought Car1
		PlayerPrefs.SetInt("car1",1);
		




		// These two objects act as templates. CreateTimer and CreateGameTimer instantiate copies
		// of them, and the templates are deactivated afterwards so only the copies run.
		this.prefab_timer = new GameObject("Timer");
		this.prefab_timer.AddComponent("Timer");
		
		this.prefab_game_timer = new GameObject("GameTimer");
		this.prefab_game_timer.AddComponent("GameTimer");
		// The level gets four times its worst time, for example 4 * 30 = 120 for the first level.
		// gameTimer must exist before ResetGame calls Resume on it further down.
		gameTimer = CreateGameTimer( 4 * Level_WorstTime[level - 4] );
		
		coin = GameObject.Find("Coin");
		coinScript = (CoinScript)coin.GetComponent("CoinScript");
		// The coin script gets its own Timer, whose duration comes from CoinDelay_Array (10 for
		// the first level).
		coinScript.SetTimer(CreateTimer(CoinDelay_Array[level - 4]));
		this.prefab_game_timer.SetActive(false);
		this.prefab_timer.SetActive(false);
		
		/* GUI */
		this.gameGUI = new GameGUI( );
		// GameGUI raises this event from its pause button. The game-over and pause dialogs share
		// handlers, so Restart and Main Menu behave the same from either dialog.
		this.gameGUI.MainMenu_Button_Pause_OnClick += new GameGUI.OnClickEvent(this.MainMenu_Button_Pause_OnClick);


		this.gameOverDialog = new GameOverDialog( );
		this.gameOverDialog.Button_Restart_OnClick += new GameOverDialog.OnClickEvent(this.Button_Restart_OnClick);
		this.gameOverDialog.Button_MainMenu_OnClick += new GameOverDialog.OnClickEvent(this.Button_MainMenu_OnClick);
		this.gameOverDialog.Button_Next_OnClick += new GameOverDialog.OnClickEvent(this.Button_Next_OnClick);
		this.gameOverDialog.Audio_Star += new GameOverDialog.OnClickEvent(this.Audio_Star);
		
		this.pauseDialog = new GamePauseDialog( );
		this.pauseDialog.Button_Restart_OnClick += new GamePauseDialog.OnClickEvent(this.Button_Restart_OnClick);
		this.pauseDialog.Button_Resume_OnClick += new GamePauseDialog.OnClickEvent(this.Button_Resume_OnClick);
		this.pauseDialog.Button_MainMenu_OnClick += new GamePauseDialog.OnClickEvent(this.Button_MainMenu_OnClick);
		
		this.exitDialog = new ConfirmationExitDialog ();
		this.exitDialog.Exit_Button_Yes_OnClick += new ConfirmationExitDialog.OnClickEvent (this.Exit_Button_Yes_OnClick);
		this.exitDialog.Exit_Button_No_OnClick += new ConfirmationExitDialog.OnClickEvent (this.Exit_Button_No_OnClick);
		
		this.restartDialog = new ConfirmationRestartDialog ();
		this.restartDialog.Restart_Button_Yes_OnClick += new ConfirmationRestartDialog.OnClickEvent (this.Restart_Button_Yes_OnClick);
		this.restartDialog.Restart_Button_No_OnClick += new ConfirmationRestartDialog.OnClickEvent (this.Restart_Button_No_OnClick);
		
		
		/* Texture */
		this.bg_transparent = (Texture2D)Resources.Load("bg_transparent",typeof(Texture2D));
		
		/* Skin */
		this.skin_font = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Menu",typeof(GUISkin));
		
		/* Tag gameObject */
		this.transform.tag = "GamePlay";
		
		
		/* Reset */
		this.ResetGame( );

		// iTween calls StartGame on this object once the label reaches its x position, and that
		// call is what starts play.
		iTween.MoveTo(label, iTween.Hash("x",Utils.getX(0.25f),"easetype","easeInOutBack","loopType", "none", "oncomplete", "StartGame", "oncompletetarget", this.gameObject));	

		skin_font.label.fontSize = (int)Utils.getY(20);


		//loading screen
		float x = (this.loading.transform.localPosition.x * 480 / 800) * Screen.width / Screen.height;
		// Only x is rescaled; y and z are copied back from the current local position.
		this.loading.transform.localPosition = new Vector3(x, this.loading.transform.localPosition.y, this.loading.transform.localPosition.z);
	}

	public void StartGame()
	{
		// The label leaves after a two-second delay. LabelMovedOut is the completion callback and
		// has no body.
		iTween.MoveTo(label, iTween.Hash("x",Utils.getX(1f),"easetype","easeInOutBack","delay",2f,"oncomplete", "LabelMovedOut", "oncompletetarget", this.gameObject));
		audio.PlayOneShot(sound_ignition);
		// The pause handler ignores clicks and Escape until isGameStarted is true.
		selectedCar.GetComponent("CarController").SendMessage("isGameStarted",true);
		isGameStarted =true;
	}

	private void LabelMovedOut()
	{
	} 

	private void Coin_Tick( int coins )
	{
		this.totalcoins = coins;
	}

	// Handle star sound
	private void Audio_Star( )
	{
		this.audio.PlayOneShot(sound_star);
	}
	
	//deduct life
	private bool DecreaseLife()
	{
		// Lives count only in scenes 4 to 23, so elsewhere a crash never ends the game. A return
		// of true means the last life is gone: starting at 3, the first two crashes drop it to 2
		// and then 1, and the third returns true without decrementing.
		if(level <=23 && level > 3)
		{
			if(life > 1)
			{
				life -- ;
				Debug.Log("life deduction");
				Lifebar.GetComponent<TextMesh>().text = life.ToString();
				return false;
			}
			
			else if(life <= 1)
			{ return true ;}
			
			
		}
		else 
		{
			Debug.Log("here is the code");
			return false;}
		return false;
	}

	//this will resume the game from help dialogue
	private void  button_k()
	{
		// stops tutorial..
		PlayerPrefs.SetInt("help",1);
		// ResumeGame runs first; the reset inside StartTime then clears the timer's pause totals
		// and start time.
		ResumeGame();
		gameTimer.StartTime( );
	}

	/* Events-Functions */
	
	/* Game Over - Dialog */
	// Handle Next
	private void Button_Next_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		/* Hide Dialog */
		this.gameOverDialog.Hide( );
		
		/* Load level */
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	// Handle Restart
	private void Button_Restart_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		/* Game - Over Dialog */
		this.gameOverDialog.Hide( );
		
		/* Timer */
		this.gameTimer.Pause( );
		// Time.timeScale has to go back to 1 before the reload, because the pause handler sets it
		// to 0 and the value carries into the loaded scene.
		this.StopGameObjects(false);
		
		/* Time scale */
		Time.timeScale = 1f;
		
		/* Reload */
		Application.LoadLevel( Application.loadedLevel );
	}
	
	// Handle Restart Confirmation - Yes
	private void Restart_Button_Yes_OnClick( )
	{
		// loading is a scene object that is made visible while the level reloads.
		this.loading.SetActive(true);
		
		/* Time Scale */
		Time.timeScale = 1f;
		
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		/* Reload Game */
		Application.LoadLevel( Application.loadedLevel );
	}
	
	// Handle Restart Confirmation - No
	private void Restart_Button_No_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		/* Dialog Hide */
		this.restartDialog.Hide( );
		
		/* Show Game Pause Dialog */
		this.pauseDialog.Show( );
	}

	// Handle Main Menu
	private void Button_MainMenu_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );

		// Leaving after a game over also increments rateus and sets ad_flag to 2. A stored rateus
		// of -1 is never incremented.
		if(isGameOver)
		{
			this.loading.SetActive(true);	
			/* Time Scale */
			Time.timeScale = 1f;

			if(PlayerPrefs.GetInt("rateus",0) != -1)
				PlayerPrefs.SetInt("rateus",PlayerPrefs.GetInt("rateus",0) + 1);
			
			PlayerPrefs.SetInt("ad_flag",2);
			PlayerPrefs.Save();
			/* Load Main Menu */
			Application.LoadLevel( 0 );
		}
		else
		{
			// This path is reached from the pause dialog, which had set the time scale to 0.
			Time.timeScale = 1f;
			/* Load Main Menu */
			Application.LoadLevel( 0 );
		}
		
	}
	
	/* Game Pause Dialog */
	// Handle Resume
	private void Button_Resume_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );

		/* Pause Dialog - Hide */
		this.pauseDialog.Hide();

		/* Stop Pause */
		isGamePaused = false;

		/* Time Scale */
		Time.timeScale = 1f;
		
		/* Resume Game */
		this.ResumeGame( );
	}
	
	/* Game Play GUI */
	// Handle Menu
	private void MainMenu_Button_Pause_OnClick( )
	{		
		/* Game Start */
		if (isGameStarted)
		{
			/* Sound - Play */
			this.Play_ButtonClickSound();
			
			/* Dialog - Show */
			this.pauseDialog.Show();
			
			/* Time Scale */
			Time.timeScale = 0f;
			
			/* Stop Game Play */
			isGamePaused = true;
			
			/* Game Pause */
			this.PauseGame( );
		}
	}
	
	
	// Handle Exit - Yes
	private void Exit_Button_Yes_OnClick( )
	{
		/* Time Scale */
		Time.timeScale = 1f;
		
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		// Same rateus and ad_flag bookkeeping as leaving after a game over, saved before the scene
		// changes.
		if(PlayerPrefs.GetInt("rateus",0) != -1)
				PlayerPrefs.SetInt("rateus",PlayerPrefs.GetInt("rateus",0) + 1);
		
		/* Interstitial */
		PlayerPrefs.SetInt("ad_flag",2);
		
		PlayerPrefs.Save();
		
		/* Load Main-Menu Scene */
		Application.LoadLevel( 0 );
	}
	
	// Handle Exit - No
	private void Exit_Button_No_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
		
		/* Dialog - Hide */
		this.exitDialog.Hide( );
		
		/* Display - Game - Over - Dialog */
		this.pauseDialog.Show( );
	}
	
	/* Actions */
	// Pause game
	private void PauseGame( )
	{
		// Freezes the timer's elapsed count, then sends Pause true to the car.
		this.gameTimer.Pause( );
		this.StopGameObjects(true);
	}
	
	/* Resume Game */
	private void ResumeGame( )
	{
		// Resume adds the paused span to the timer's paused total, then releases the car with
		// Pause false.
		this.gameTimer.Resume( );
		this.StopGameObjects(false);
	}
	
	// Boolean True: Stop Game Objects, False: Enabled Game Objects
	private void StopGameObjects(bool stop)
	{
		/* Car : Rotation, CarController */
		
		//RX for selected car
			selectedCar.GetComponent("Rotation").SendMessage("Pause",stop);
			// SendMessage calls the named method on every script attached to the car's GameObject
			// that has one, so the two calls reach the same set of receivers.
			selectedCar.GetComponent("CarController").SendMessage("Pause",stop);
		

	}
	
	
	private void RateUs_Button_Sure_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
	}
	
	// Handle Continue
	private void Button_Continue_OnClick( )
	{
		/* Sound - Play */
		this.Play_ButtonClickSound( );
	}
	
	public void DetectionMoney(){
		// Cash must be strictly above 500. For example, 1200 becomes 700 and is stored, while
		// exactly 500 leaves cash unchanged and shows nothing.
		if( cash > 500){
			LabelMoney.SetActive(true);
			audio.PlayOneShot(sound_crash);
			// The label scales to 0.18 in half a second, then disappear scales it to 0.5 and
			// inactive hides it. Each step is started by the previous tween's oncomplete callback.
			iTween.ScaleTo(LabelMoney, iTween.Hash("scale", new Vector3(0.18f , 0.18f , 0.18f),"time",0.5f,"oncomplete","disappear","oncompletetarget",this.gameObject));
			cash = cash - 500;
			PlayerPrefs.SetInt("cashlevel", cash);
		}
	}
	
		  private void disappear() {
		iTween.ScaleTo(LabelMoney, iTween.Hash("scale", new Vector3(0.5f, 0.5f,0.5f),"time",0.5f,"oncomplete","inactive","oncompletetarget",this.gameObject));
		}
	
			private void inactive()
				{
						LabelMoney.SetActive(false);
				}
	
	
	// Remaining time ( GameTimer.cs ) calculated - Function - GetElapsedTime()
	public void SetGameOverWithCrash(int val)
	{
		/* Time to store in Game-Over - Scene */
		int i = gameTimer.GetElapsedTime();
		
		// For example, 135 elapsed seconds store the time as "135 sec", mm as 2 and ss as 15.
		PlayerPrefs.SetString("time",i+" sec");
		
		/* mm [ Minutes - unit (value) ] */
		PlayerPrefs.SetInt("mm", i/60);
		
		/* ss [ Seconds - unit (value) ] */
		PlayerPrefs.SetInt("ss",i%60);
		
		/* Vibrate */
		Handheld.Vibrate( );
		
		bool levelComplete = false;
		
		// Each outcome writes LevelcompleteMode (1 complete, 2 crash, 3 time up) and sets
		// NextLevel to the current scene index for GameOverScript, then loads the GameOver scene.
		if( val == (int)( GameEvent.EVENT.CompleteOnTime ) ) {
			PlayerPrefs.SetInt("NextLevel",Application.loadedLevel);
			
			/* Deactivate Player */
			this.StopGameObjects(true);
			PlayerPrefs.SetInt("LevelcompleteMode",1);
			PlayerPrefs.SetInt("NextLevel",Application.loadedLevel);
	
			
			
			if(Application.platform == RuntimePlatform.Android)
			{		
				// On Android the unlocked count rises to one past the finished level. Completing
				// scene 5 (level 2) sets levels to 3 if it was 2 or less.
				if(PlayerPrefs.GetInt("levels",1) <= (Application.loadedLevel-3))
				{
					PlayerPrefs.SetInt("levels",((Application.loadedLevel-3)+1));			
				}
			}
			
			// Adds 500 to the level cash before the save, so GameOverScript shows the new total.
			CashCalculate();
			PlayerPrefs.Save();
			isGameOver = true;
			isCrashed = false;
			
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			PlayerPrefs.Save();
			levelComplete = true;
			Application.LoadLevel("GameOver");
		}
		
		else if( val == (int)( GameEvent.EVENT.Crash ) )
		{
			// A crash that still leaves a life only updates the life label. The time prefs and the
			// vibration above have already happened either way.
			if(DecreaseLife())
			{
				this.audio.PlayOneShot(sound_crash);
				
				/* Shaking */
				if(Application.platform == RuntimePlatform.Android)
				{
					// The shakes are applied to this script's object, and the rotation shake runs
					// only on Android.
					iTween.ShakeRotation( this.gameObject , iTween.Hash ( "x" , 1f , "y" , 1f , "time" , 1f ) );
				}
				
				iTween.ShakePosition( this.gameObject , iTween.Hash ( "x" , 0.1f , "y" , 0.1f , "time" , 0.5f ) ); 
				
				/* Stop all player sounds */
				selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
				
				
				this.StopGameObjects(true);
				isCrashed = true;
				isGameOver = true;
				PlayerPrefs.SetInt("NextLevel",Application.loadedLevel);
				
				levelComplete = true;
				
				PlayerPrefs.SetInt("LevelcompleteMode",2);
				Application.LoadLevel("GameOver");
			}
			
		}
		else if( val == (int)( GameEvent.EVENT.TimeUp ) ) {
			
			PlayerPrefs.SetInt("LevelcompleteMode",3);
			PlayerPrefs.SetInt("NextLevel",Application.loadedLevel);
			PlayerPrefs.Save();
			this.StopGameObjects(true);
			selectedCar.GetComponent("CarController").SendMessage("stopAllSounds");
			
			levelComplete = true;
			Application.LoadLevel("GameOver");
		}
		PlayerPrefs.Save();
		
	}
	
	
	private void CashCalculate(){
		
		// For example, a stored 0 becomes 500, and 700 becomes 1200.
		cash = PlayerPrefs.GetInt("cashlevel")== 0 ? 500 :PlayerPrefs.GetInt("cashlevel") + 500;
		
		PlayerPrefs.SetInt("cashlevel",cash);
		PlayerPrefs.Save();
		
	}

	
	private void Update()
	{
		/* If GameOverDialog is displayed - then update it */
		if( this.gameOverDialog.isShown )
		{
			this.gameOverDialog.Update( );
		}
		
		/* Press escape button for back */
		if( !GamePlayScript.isGameOver && Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape acts like the pause button and is ignored after game over. The handler itself
			// also does nothing before StartGame has run.
			this.MainMenu_Button_Pause_OnClick( );
		}
	}
	
	private Timer CreateTimer(int delay_)
	{
		// Copies the template built in Start, which already carries a Timer, then sets the
		// duration on the copy and returns it.
		GameObject go = (GameObject)Instantiate(this.prefab_timer,Vector3.zero,Quaternion.identity );
		Timer timer_ = (Timer)go.GetComponent("Timer");
		timer_.SetTimeDuration(delay_);
		return timer_;
	}
	
	private GameTimer CreateGameTimer(int delay_)
	{
		GameObject go = (GameObject)Instantiate(this.prefab_game_timer,Vector3.zero,Quaternion.identity );
		GameTimer gameTimer_ = (GameTimer)go.GetComponent("GameTimer");
		gameTimer_.SetTimeDuration(delay_);
		return gameTimer_;
	}
	
	private void OnGUI()
	{
		/* GUI */
		this.gameGUI.OnGUI( );
		
		/* Depth */
		GUI.skin = this.skin_font;
		// Dialogs draw at depth 1, in front of GameTimer's depth 2. Each shown dialog gets a
		// full-screen bg_transparent layer drawn just before it.
		GUI.depth = 1;
		
		if( this.gameOverDialog.isShown )
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bg_transparent);
			this.gameOverDialog.OnGUI( );
		}
		
		if( this.pauseDialog.isShown )
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bg_transparent);
			this.pauseDialog.OnGUI( );
		}
		
		if( this.exitDialog.isShown )
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bg_transparent);
			this.exitDialog.OnGUI( );
		}
		
		if( this.restartDialog.isShown )
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.bg_transparent);
			this.restartDialog.OnGUI( );
		}
	}
	// Play sound - Button click
	private void Play_ButtonClickSound( )
	{
		this.audio.PlayOneShot(sound_touch);
	}
	
	//variable declaration zone

	GameObject prefab_timer;
	GameObject prefab_game_timer;
	
	
	GUISkin skin_font;
	
	/// <summary>
	/// Read by GameGUI and GameTimer through the class name.
	/// </summary>
	public static bool isGameOver;
	public static bool isGamePaused;
	public static bool isCrashed;

	private GameObject selectedCar;
	private SmoothFollow smoothFollowScript;
	private System.Collections.ArrayList cars_array;

	//cash and coin 
	private int totalcash;
	private int totalcoins; // Collected Coins
	
	private int highscore; // Highscore
	
	private int level; // Current level
	
	private bool isGameStarted; // Game-Start
	/// <summary>
	/// Level cash loaded from cashlevel; DetectionMoney and CashCalculate write it back.
	/// </summary>
	private int cash;

	
	//dialog boxes
	GamePauseDialog		pauseDialog;
	GameOverDialog		gameOverDialog;
	
	ConfirmationExitDialog 		exitDialog;
	ConfirmationRestartDialog	restartDialog;
	
	SpritesheetAnimation lifebar;
	Texture2D	bg_transparent; 

	public	GameObject loading;

	private int count;


	private GameObject pivot;
	public GameObject LabelMoney;
	
	AudioClip sound_ignition;
	AudioClip sound_win;
	AudioClip sound_fail;
	AudioClip sound_star;
	AudioClip sound_touch;
	AudioClip sound_crash;
	AudioClip sound_coinMixer;

	int formula;
	
	int[] Level_BestTime;
	
	int[] Level_WorstTime;

	int[] CoinDelay_Array;
	
	Texture2D levelName;

	
	
	private GameObject coin;
	private CoinScript coinScript;

	private GameObject label;
	
	private int totalCars=5;
	
}
