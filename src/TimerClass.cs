using UnityEngine;

/*one of the important classes for the game. this class counts the time of level 1.
this class is also instrumentel in switching the level as per completion from the individual level
and also provides option to select the next level.
this class is assigned on the player and as per the name of class 
next class has to be selected accordingly to match with the next timer.

ex: TimerClass.cs for level 1 >> Timerclass1.cs for level 2 >> TimerClass2.cs for level 3 and so on.
*/

public class TimerClass : MonoBehaviour {

    //a bool for resetting the timer
	public static bool levelRestart;
    public GameObject player;
    public static float myTimer;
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
    public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1;
	public bool next = true;
	public GameObject cam;
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public static bool MissionComplete_bool;
	public static bool GameOver_bool;
	public static bool Death_Ad = true;

	void Start (){
		// initializes the bools on start.
		next = true;
		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// Level 1 allows 30 seconds. Because myTimer is static, it keeps its last value until this
		// Start runs in a new scene.
		myTimer = 30;
		levelRestart = false;
		MissionComplete_bool = false;
		GameOver_bool = false;
	}

	void Update (){
		//plays the game and goes to countdown till 0 if not paused.
		if (!Score.isPaused) {
			// The countdown freezes while paused, but the display fields below are still
			// recomputed every frame.
			myTimer -= Time.deltaTime;
		}
		isInMyTimer = true;
		// The display fields are split from the remaining time. Example: 75.37 gives 1 minute, 15
		// seconds and fraction 37, shown as "01:15:37".
		minutes = (int)myTimer /60;
		seconds = (int)myTimer %60;
		fraction = (int)(myTimer *100)%100;
	}

	void dead(){
	}

	void delay(){
		achieved = true;
	}

	void timestart(){
		indication = false;
		startnow = true;
	}

	void OnGUI (){

		GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.3f, Screen.height * 0.06f), time);

		// Completion needs Status5.died to reach 2 before the time runs out, and next must still
		// be true, so this screen stops once the objective screen has been opened.
		if (Status5.died == 2 && myTimer > 0 && next) {

			PlayerPrefs.SetInt ("Level1Completed", 1);
			MissionComplete_bool = true;
			// Pinning the timer at 1 keeps it above zero, so the fail branch and Score's
			// save-on-timeout block do not fire while this screen is up.
			myTimer = 1f;
			cam.SetActive (true);
			player.SetActive (false);
			//when level is complete.
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), missioncomplete);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.13f), missioncomplete1);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [11])) {
				level_second = true;
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
				Application.LoadLevel (0);
			}
		}

		if (myTimer <= 0 && Status5.died != 2) {
			GameOver_bool = true;
			// Clamping to 0 keeps the displayed time from going negative; the timer stays at or
			// below zero, so this branch runs on every GUI pass.
			myTimer = 0;
			PlayerPrefs.SetInt ("GameOver", 0);
			// Hides the HUD pause button so the pause menu cannot open over the fail screen.
			Score.canPause = false;
			cam.SetActive (true);
			player.SetActive (false);
			//when level gets over
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), levelfail);
			GUI.DrawTexture (new Rect (Screen.width * 0.34f, Screen.height * 0.37f, Screen.width * 0.3f, Screen.height * 0.1f), levelfail1);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [10])) {
				//restarts the level as per current loaded level.
				Application.LoadLevel (Application.loadedLevel);
				levelRestart = true;
			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
					// goes back to main menu.
					Application.LoadLevel (0);
			}
		}

		//loads next level and intializes the bools.
		if (level_second) {
			next = false;
			// Holding the timer at 1 keeps the fail branch away while the next-level briefing is
			// shown.
			myTimer = 1f;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [8])) {
				PlayerPrefs.SetInt ("LevelSel2", 2);
				// Status5.died is reset before the next scene loads, so its completion check
				// starts from zero.
				Status5.died = 0;
				// The 2-second delay lets the briefing remain on screen before load runs.
				Invoke ("load", 2f);
		}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) {
				// goes back to main menu.
				Application.LoadLevel (0);
			}
		}
		//display in the game panel the timer.
		if (isInMyTimer) {
			textTime = string.Format ("{0:00}:{1:00}:{2:00}",minutes,seconds,fraction);
			GUI.Label (new Rect (Screen.width * 0.23f, Screen.height * 0.045f, Screen.width * 3f, Screen.height * 3f), textTime, guiSkin.customStyles [15]);
		}
	}
	void load(){
		// Relies on the scenes being ordered in the build, so the next level sits at the next
		// index.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
