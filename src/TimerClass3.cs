/*
 * Counts a level down from 110 seconds, with a win once the static enemyLength reaches 6 and a
 * loss at zero, and shows each result as a full-screen panel. Update lowers myTimer unless
 * Score.isPaused is set, queues lateaye while enemyLength equals 6, and saves a screenshot on each
 * frame Z is held. OnGUI draws the timer, a notice while min is set, and the win or loss panel.
 * Once either panel appears, hidethetime hides the timer frame and label, and
 * AdsControl.Instance.showAds is called once per load. The win panel's first button schedules
 * load, which stores a level-select value and moves to the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClass3 : MonoBehaviour {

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
    public static bool Death_Ad = true;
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
    public static bool hidethetime = false;

    /// <summary>
    /// Per-load guards that let each result panel call showAds once, though OnGUI redraws the panel
    /// many times.
    /// </summary>
    bool failedonce = true;
    bool clearonce = true;
	// Use this for initialization
	void Start () {

        failedonce = true;
        clearonce = true;
		
		levelRestart = false;
        hidethetime = false;
        enemyLength = 0;

        next = false;

		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// 110 s reads 01:50:00 on the timer label.
		myTimer = 110;
		MissionComplete_bool = false;
		GameOver_bool = false;
		

	}
	
	void Update()
	{
		if (enemyLength == 6) 
		{
			Invoke("lateaye", 2.0f);
		}

		if (!Score.isPaused) {
			myTimer -= Time.deltaTime;
		} 
		isInMyTimer = true;

		minutes = (int)myTimer/60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer*100)%100;


        if (Input.GetKey(KeyCode.Z))
        {
            // The index i grows once per frame while Z is held, so each frame writes a new file;
            // the second argument asks for twice the screen resolution.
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
            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.034f, Screen.width * 0.25f, Screen.height * 0.12f), time);
        }
        if (min)
        {
            // Each GUI pass while min holds queues another abc call; the first to fire, three
            // seconds after the notice first shows, clears min and ends the notice.
            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("abc", 3.0f);
        }

        if (next)
        {
            // This key is written on every pass the win panel is drawn.
            PlayerPrefs.SetInt("LevelClear", 1);
            MissionComplete_bool = true;
            hidethetime = true;
            if (clearonce)
            {
                AdsControl.Instance.showAds();
                clearonce = false;
            }
            myTimer = 1;

            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), missioncomplete);

            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
            {
                // Status5.died is zeroed now, while the scene change waits two seconds for load.
                Status5.died = 0;
                Invoke("load", 2.0f);


            }

            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                // The menu button also stores 2 under LevelSel2, the same value load writes.
                PlayerPrefs.SetInt("LevelSel2", 2);
                Application.LoadLevel(0);
            }
        }

        // A reached kill target holds back the loss while its win waits out the 2 s delay.
        if (myTimer <= 0 && enemyLength != 6) 

		{
			// This block comes after the win block and zeroes myTimer, so the loss panel is drawn
			// on every later pass until a button loads a scene.
			myTimer = 0;
			GameOver_bool = true;
			Score.canPause = false;
            hidethetime = true;
            PlayerPrefs.SetInt ("GameOver", 1);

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
				levelRestart = true;

				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.55f,Screen.width*0.25f,Screen.height*0.15f),string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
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
	void load()
	{
		PlayerPrefs.SetInt ("LevelSel2", 2);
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
