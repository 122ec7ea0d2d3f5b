/*
 * Runs one timed level: a 140-second countdown that Update lowers by frame time unless
 * Score.isPaused, and that OnGUI draws as minutes, seconds and hundredths. The two end states
 * share myTimer and the static flags. When enemyLength reaches 15, next is set about two seconds
 * later, and the win screen shows and saves progress. When the countdown reaches zero without the
 * target, the fail screen shows. Both screens swap the player object for cam, show an ad once, and
 * offer buttons to reload, advance or return to scene 0.
 */
using UnityEngine;

public class TimerClass5 : MonoBehaviour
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
	private bool failedonce = true;
	private bool clearonce = true;

	void Start()
	{
		// Static fields keep their values across Application.LoadLevel, so the statics and ad
		// flags are set back here; otherwise a retried level would start with the old kill count
		// or a hidden timer.
		failedonce = true;
		clearonce =true;
		hidethetime=false;
		levelRestart = false;
		enemyLength = 0;


		next = false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// 140 seconds is 140 / 60 = 2 minutes and 140 % 60 = 20 seconds, so the label starts just
		// under 02:20:00.
		myTimer = 140;
		MissionComplete_bool = false;
		GameOver_bool = false;
	}

	void Update()
	{
		// While the count stays at 15, each frame schedules lateaye again; the first of these sets
		// next about 2 s after the target is met.
		if (enemyLength == 15) 
		{ Invoke ("lateaye", 2); }
		if (!Score.isPaused)
			myTimer -=Time.deltaTime;
		isInMyTimer = true;
		// The cast binds before the division, so whole seconds are split: 75.437 gives 1 minute,
		// 15 seconds and (int)7543.7 % 100 = 43 hundredths, shown as 01:15:43.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;

		// While Z is held, each frame writes a screenshot at twice screen resolution, and i keeps
		// the file names apart.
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
		// Every OnGUI pass schedules another abc while min is true; the first one clears min about
		// three seconds later.
		if (min == true) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), "4 Seconds Added", guiSkin.customStyles [15]);
			Invoke ("abc", 3f);
		}

		if (next)
		{
			
			// Pinning myTimer at 1 on every pass keeps the countdown from reaching zero, so the
			// fail screen cannot open over the win screen.
			myTimer=1;
			PlayerPrefs.SetInt (" Level3Completed", 1);
			PlayerPrefs.SetInt ("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			// OnGUI runs several times per frame, so clearonce limits the ad to one showing until
			// Start runs again.
			if (clearonce == true) 
			{
				AdsControl.Instance.showAds ();
				clearonce = false;
			}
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
				// Records the level selection before going back to build index 0.
				PlayerPrefs.SetInt ("LevelSel4", 4);
				Application.LoadLevel (0);
			}
		}
		// A reached kill target holds back the loss while its win waits out the 2 s delay.
		if (myTimer <= 0 && enemyLength !=15 ) {
			myTimer = 0;
			PlayerPrefs.SetInt("GameOver",1);
			GameOver_bool=true;
			hidethetime = true;
			Score.canPause = false;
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
				// Reloading the current scene runs Start again, which restores the 140 s timer and
				// the flags.
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f,Screen.width*0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}

		}
		// Clears next and pins myTimer at 1, which holds off the fail screen and, until lateaye
		// runs again, the win screen.
		if (level_second == true) 
		{
			next = false;
			myTimer=1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width *0.33f, Screen.height* 0.4f,  Screen.width *0.3f, Screen.height *0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [1]))
			{	
				Status5.died = 0;
				Invoke ("load", 2f);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}
		}
		if (hidethetime == false) 
		{
			// The 00 format pads each part to two digits, so 9 becomes 09.
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.10f, Screen.height * 0.06f, Screen.width * 2, Screen.height * 2), textTime, guiSkin.customStyles [15]);
		}
	}
	void abc()
	{
		min = false;
	}

	/// <summary>
	/// Stores the level selection, starts the large Android activity indicator, then loads the
	/// build index after the current one.
	/// </summary>
	void load()
	{
		PlayerPrefs.SetInt ("LevelSel4", 4);
		Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void lateaye()
	{	
		next = true;

	}

	/// <summary>
	/// Only shows the loading spinner; load calls it just before the scene change.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
