/*
 * Update lowers myTimer unless Score.isPaused is set and queues lateaye two seconds out on each
 * frame the static enemyLength equals 10. It also saves a screenshot per frame while Z is held.
 * OnGUI reads next, the timer and level_second to choose a panel. The win and loss panels cover
 * the screen, set hidethetime to hide the timer, and each call showAds once per load through
 * clearonce and failedonce. The win panel's first button zeroes Status5.died and schedules load,
 * which stores 3 under LevelSel3 and opens the next scene in build order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level timer that counts down from 130 seconds. The win comes from ten kills, and the loss is
/// held back while that win is pending.
/// </summary>
public class TimerClass4 : MonoBehaviour {

	public static bool levelRestart;
	public GameObject player;
	public static int enemyLength = 0;
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver = false;
	public string textTime;
	int minutes;
	int seconds;
	int fraction;
	bool isInMyTimer;
	public bool indication;
	public bool startnow;
	public static int died = 0;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
    public static bool LevelClear = true;
    public static bool min = false;
    public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1 ;
	public GameObject cam;
	public bool level_second = false;
	public Texture objective_level2;
	public Texture objective2;
	public int i;
	public bool next = false;
	public static bool MissionComplete_bool = false;
	public static bool GameOver_bool = false;
    public static bool Death_Ad = true;
    public static bool hidethetime = false;
    bool failedonce = true;
    bool clearonce = true;
	// Use this for initialization
	void Start () {

        // These statics outlive a scene reload, so they are reset before the first frame; 130 s
        // shows as 02:10:00.
        hidethetime = false;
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
		myTimer = 130;
		MissionComplete_bool = false;
		GameOver_bool = false;
		
	}
	
	void Update()
	{
        // Each frame at the target adds another pending lateaye call, so next turns true two
        // seconds after the count first reaches 10.
        if (enemyLength == 10)
        {
			Invoke("lateaye", 2.0f);
		}

		if (!Score.isPaused) {
			myTimer -= Time.deltaTime;
		} 
		isInMyTimer = true;

		// For 129.5: minutes 2, seconds 9, fraction 12950 % 100 = 50, shown as 02:09:50.
		minutes = (int)myTimer/60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer*100)%100;

        if (Input.GetKey(KeyCode.Z))
        {
            // i counts saved screenshots, so at 60 frames per second a one-second press writes
            // about 60 files at twice the screen size.
            Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
            i++;
        }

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

        if (!hidethetime)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
        }
        if (min)
        {
            // While min is set, every GUI pass queues an abc call; the earliest fires after three
            // seconds and clears min.
            GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.3f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("abc", 3.0f);
        }

        if (next)
        {
            // Both keys are set to 1 on every pass the win panel is drawn.
            PlayerPrefs.SetInt("Level2Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);

      MissionComplete_bool = true;
            hidethetime = true;
            if (clearonce)
            {
                AdsControl.Instance.showAds();
                clearonce = false;
            }
            // Holding myTimer at 1 keeps the countdown from reaching the loss branch while the win
            // panel shows.
            myTimer = 1;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width,Screen.height),missioncomplete);

			if (GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.3f,Screen.width*0.25f,Screen.height*0.15f),string.Empty,guiSkin.customStyles[11]))
			{
				Status5.died = 0;
				Invoke ("load", 2.0f);


			}
			if (GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.55f,Screen.width*0.25f,Screen.height*0.15f),string.Empty,guiSkin.customStyles[9]))
			{
				// Before returning to scene 0, the menu button stores 3 under LevelSel3, the value
				// load also writes.
				PlayerPrefs.SetInt ("LevelSel3", 3);

				Application.LoadLevel(0);
			}

		}
     

		// A reached kill target holds back the loss while its win waits out the 2 s delay.
		if (myTimer <= 0 && enemyLength != 10)
		{
			myTimer = 0;
            PlayerPrefs.SetInt ("GameOver", 1);

            GameOver_bool = true;
            hidethetime = true;
            Score.canPause = false;
			cam.SetActive(true);
            if (failedonce)
            {
                AdsControl.Instance.showAds();
                failedonce = false;
            }
            player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width,Screen.height),levelfail);

			if (GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.3f,Screen.width*0.25f,Screen.height*0.15f),string.Empty,guiSkin.customStyles[10]))
			{
				// Stays true after the reload until Start clears it, since statics survive a scene
				// change.
				levelRestart = true;

				Application.LoadLevel(Application.loadedLevel);
			}

			if (GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.55f,Screen.width*0.25f,Screen.height*0.15f),string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
		}
		// When level_second is on, each pass clears next and holds myTimer at 1 before drawing the
		// objective panel.
		if (level_second) 
		{
			next = false;
			myTimer = 1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [1])) 
			{
				Status5.died = 0;
				Invoke ("load", 2.0f);


			}
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);
			}
		}

        if (!hidethetime)
        {
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
        }
	}
    void abc()
    {
        min = false;
    }
	/// <summary>
	/// Sets LevelSel3 to 3, starts the large activity indicator and loads the next scene in build
	/// order.
	/// </summary>
	void load()
	{
        PlayerPrefs.SetInt("LevelSel3", 3);
        Load();
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void lateaye()
	{
		next = true;
	}
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
