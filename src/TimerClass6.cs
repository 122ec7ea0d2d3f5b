/*
 * Drives a timed level that counts down from 130 seconds, pausing while Score.isPaused, and draws
 * the remainder as a minutes, seconds and hundredths label. Killing 18 enemies sets next after a 2
 * s delay, which shows the win screen and records Level4Completed. If time runs out short of that
 * count, the fail screen appears and pausing is switched off. Each end screen hides the player,
 * activates cam, shows one ad and offers buttons to move on, retry or go to scene 0. The static
 * flags are shared with other code and are reset in Start on every load.
 */
using UnityEngine;

public class TimerClass6 : MonoBehaviour
{
	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength;
	public static float myTimer ;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died;
	public static bool achieved;
	public Texture time;
	public  GUISkin guiSkin;

	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public GameObject cam;
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public bool next;
	public static bool min;
	public int i;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool LevelClear = true;
	public static bool Death_Ad = true;
	public static bool hidethetime;
	private  bool failedonce = true;
	private bool clearonce = true;

	void Start()
	{
		// Static fields survive a scene reload, so these resets keep a retried level from starting
		// with the previous kill count, a hidden timer or spent ad flags.
		failedonce = true;
		hidethetime = false;
		clearonce = true;
		levelRestart = false;
		enemyLength = 0;


		next = false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// 130 seconds splits into 130 / 60 = 2 minutes and 130 % 60 = 10 seconds, so the label
		// starts just under 02:10:00.
		myTimer = 130;

		MissionComplete_bool = false;
		GameOver_bool = false;
	}

	void Update()
	{
		// Every frame spent at 18 queues another lateaye call, and the earliest one turns next on
		// two seconds after the count was reached.
		if (enemyLength == 18) 
		{ Invoke ("lateaye", 2); }
		if (!Score.isPaused)
			myTimer -=Time.deltaTime;
		isInMyTimer = true;
		// The cast happens before dividing, so 61.25 gives 1 minute, 1 second and 6125 % 100 = 25
		// hundredths, shown as 01:01:25.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;

		// Holding Z saves a double-resolution screenshot every frame under a new numbered name.
		if (Input.GetKey (KeyCode.Z))
		{	Application.CaptureScreenshot ("ScreenShot" + i + ".png", 2);
			i++; }

	}

	void dead()
	{ 
	}
	void delay()
	{
		achieved = true;

	}
	void timestart()
	{
		indication = false;
		startnow = true;
	}
	void OnGUI()
	{
		if (hidethetime ==false) 
		{
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);	
		}
		// The message stays while min is true; abc is queued on every pass, and the earliest call
		// switches min off about 3 s later.
		if (min == true) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), "4 Seconds Added", guiSkin.customStyles [15]);
			Invoke ("abc", 3f);
		}

		if (next)
		{
			PlayerPrefs.SetInt ("Level4Completed", 1);
			PlayerPrefs.SetInt ("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			// Because OnGUI is called more than once per frame, clearonce keeps the win ad to a
			// single showing per run of Start.
			if (clearonce == true) 
			{
				AdsControl.Instance.showAds ();
				clearonce = false;
			}
			// Holding myTimer at 1 on each pass stops the countdown reaching zero, so the fail
			// branch cannot draw over the win screen.
			myTimer=1;
			cam.SetActive(true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.0f, Screen.width,Screen.height), missioncomplete);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [11]))
			{	
				Status5.died = 0;
				Invoke ("load", 2f);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [9]))
			{
				// Saves the level selection and then loads the menu at build index 0.
				PlayerPrefs.SetInt ("LevelSel5", 5);
				Application.LoadLevel (0);
			}
		}
		// A reached kill target holds back the loss while its win waits out the 2 s delay.
		if (myTimer <= 0 && enemyLength != 18) {
			myTimer = 0;
			PlayerPrefs.SetInt("GameOver",1);
			GameOver_bool=true;
			// Pausing is switched off once the level is lost.
			Score.canPause = false;
			hidethetime = true;
			if (failedonce == true) 
			{
				AdsControl.Instance.showAds ();
				failedonce = false;
			}
			cam.SetActive(true);
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.0f, Screen.width,Screen.height), levelfail);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10]))
			{
				levelRestart = true;
				// A retry reloads this scene, so Start restores the 130 s countdown.
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f,Screen.width*0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}

		}
		// While level_second is set, next is cleared and myTimer is held at 1, keeping the fail
		// screen away and the win screen off until lateaye fires again.
		if (level_second == true) 
		{
			next = false;
			myTimer=1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width *0.33f, Screen.height* 0.4f,  Screen.width *0.3f, Screen.height *0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [1]))
			{	
				Status5.died = 0;
				// The next scene loads after two seconds. Status5.died is cleared first so the
				// count starts fresh there.
				Invoke ("load", 2f);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}
		}
		if (hidethetime == false) 
		{
			// Each field is padded to two digits by the 00 format, so 5 seconds shows as 05.
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.10f, Screen.height * 0.06f, Screen.width * 2, Screen.height * 2), textTime, guiSkin.customStyles [15]);
		}
	}
	void abc()
	{
		min = false;
	}

	/// <summary>
	/// Writes the level selection, starts the large Android activity indicator, and then loads the
	/// next build index.
	/// </summary>
	void load()
	{
		PlayerPrefs.SetInt ("LevelSel5", 5);
		Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void lateaye()
	{	
		next = true;

	}

	/// <summary>
	/// Only starts the spinner that load shows before changing scene.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
