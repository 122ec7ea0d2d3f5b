/*
 * Runs a 150-second countdown level. Update subtracts frame time unless Score.isPaused, and OnGUI
 * draws the remainder as minutes, seconds and hundredths. A kill count of 24 turns on next two
 * seconds later, which opens the win screen and records Level5Completed. Time running out below
 * that count opens the fail screen, with an extra levelfail1 image on top. When level_second is
 * set, a failure-style panel with retry and menu buttons appears instead of an objective. Both end
 * screens swap the player for cam and show one ad. Start resets the shared static state on every
 * load.
 */
using UnityEngine;

public class TimerClass7 : MonoBehaviour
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
		// Static members keep their values when a scene loads again, so they and the ad flags are
		// reset here before play starts.
		hidethetime=false;
		failedonce = true;
		clearonce = true;
		levelRestart = false;
		enemyLength = 0;


		next = false;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// 150 seconds is 2 minutes and 30 seconds, so the label starts just under 02:30:00.
		myTimer = 150;

		MissionComplete_bool = false;
		GameOver_bool = false;
	}

	void Update()
	{
		// Each frame at 24 schedules lateaye again; the earliest call sets next two seconds after
		// the count is reached.
		if (enemyLength == 24) 
		{ Invoke ("lateaye", 2); }
		if (!Score.isPaused)
			myTimer -=Time.deltaTime;
		isInMyTimer = true;
		// The integer cast applies before / and %, so 149.5 gives 2 minutes, 29 seconds and 14950
		// % 100 = 50 hundredths, shown as 02:29:50.
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer * 100) % 100;

		// Each frame with Z held saves a screenshot at double resolution, with i numbering the
		// files.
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
		// Unlike the sibling levels, this message reads 2 seconds. The abc call is queued on every
		// pass while min is true, and the first one clears min after about three seconds.
		if (min == true) {
			GUI.Label (new Rect (Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20, Screen.height * 20), " 2 Seconds Added", guiSkin.customStyles [15]);
			Invoke ("abc", 3f);
		}

		if (next)
		{
			// Keeping myTimer at 1 on each pass means the countdown never reaches zero, so the
			// fail screen cannot draw over the win screen.
			myTimer=1;
			PlayerPrefs.SetInt ("Level5Completed", 1);
			PlayerPrefs.SetInt ("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			// OnGUI runs several times each frame, so clearonce allows one ad per run of Start.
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
				// Saves the level selection before returning to build index 0.
				PlayerPrefs.SetInt ("LevelSel6", 6);
				Application.LoadLevel (0);
			}
		}
		// A reached kill target holds back the loss while its win waits out the 2 s delay.
		if (myTimer <= 0 && enemyLength != 24) {
			myTimer = 0;
			GameOver_bool=true;
			hidethetime = true;
			PlayerPrefs.SetInt("GameOver",1);
			Score.canPause = false;
			cam.SetActive(true);
			if (failedonce == true) 
			{
				AdsControl.Instance.showAds ();
				failedonce = false;
			}
			player.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * 0.00f, Screen.height * 0.0f, Screen.width,Screen.height), levelfail);
			// A smaller levelfail1 image is drawn over the full-screen fail texture.
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f), levelfail1);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [10]))
			{
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f,Screen.width*0.25f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}

		}
		// This panel reuses the fail texture with retry and menu buttons. It clears next and holds
		// myTimer at 1, which keeps the fail branch from running and the win screen off unless
		// lateaye fires again.
		if (level_second == true) 
		{
			next = false;
			myTimer=1;
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.1f,  Screen.width *0.4f, Screen.height *0.8f), levelfail);
			if (GUI.Button (new Rect (Screen.width *0.39f, Screen.height*0.3f, Screen.width * 0.3f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [10]))
			{
				levelRestart = true;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.15f),string.Empty, guiSkin.customStyles [9]))
			{
				Application.LoadLevel (0);
			}

		}
		if (hidethetime == false) 
		{
			// The 00 format pads minutes, seconds and hundredths to two digits each.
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
	/// following build index.
	/// </summary>
	void load()
	{
		PlayerPrefs.SetInt ("LevelSel6", 6);
		Load ();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void lateaye()
	{	
		next = true;

	}

	/// <summary>
	/// Shows only the loading spinner; load calls it just before the scene loads.
	/// </summary>
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}
