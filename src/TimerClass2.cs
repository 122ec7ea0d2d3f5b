/*
 * Counts a level down from 50 seconds and draws its timer, win, loss and objective panels with
 * immediate-mode GUI. Update lowers myTimer unless Score.isPaused is set and splits it for
 * display. It also queues lateaye two seconds out whenever the static enemyLength equals 3, and
 * once lateaye sets next, OnGUI shows the win panel. The win panel's first button raises
 * level_second for the objective panel, whose first button schedules load. enemyLength is reset to
 * 0 in Start, and this class never raises it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClass2 : MonoBehaviour {

	public static bool levelRestart;
	public GameObject player;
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
	public static int enemyLength = 0;
	public static int died = 0;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
    public static bool LevelClear = true;
    public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1 ;
	public GameObject cam;
	public bool level_second = false;
	public Texture objective_level2;
	public Texture objective2;
	public bool next = false;
	public static bool Death_Ad = true;
	public static bool MissionComplete_bool = false;
	public static bool GameOver_bool = false;
	// Use this for initialization
	void Start () {

		
		// Statics survive scene reloads, so the count, the flags and the 50 s timer (00:50:00) are
		// reset here.
		levelRestart = false;
		enemyLength = 0;
		next = false;

		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 50;
		MissionComplete_bool = false;
		GameOver_bool = false;
	

	}

	void Update()
	{
		// A new lateaye call is queued on every frame the count stays at 3; the first to fire sets
		// next, and later ones set it again until level_second cancels them.
		if (enemyLength == 3) 
		{
			Invoke("lateaye", 2.0f);
			print ("ayayaaaaaaaaaaaaaa");
		}

		if (!Score.isPaused) {
			myTimer -= Time.deltaTime;
		} 
		isInMyTimer = true;

		// For myTimer 49.25: minutes 0, seconds 49, fraction 4925 % 100 = 25, shown as 00:49:25.
		minutes = (int)myTimer/60;
		seconds = (int)myTimer % 60;
		fraction = (int)(myTimer*100)%100;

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

		GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.04f,Screen.width*0.3f,Screen.height*0.06f),time);
              

                if (next)
		{
             
             MissionComplete_bool = true;
            // Pinning myTimer to 1 on each pass keeps the loss check false while the win panel is
            // up.
            myTimer = 1;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),missioncomplete);
				GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,Screen.width*0.3f,Screen.height*0.13f),missioncomplete1);
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[11]))
				{
					level_second = true;
				}
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[9]))
				{
					Application.LoadLevel(0);
				}
				}

		// A reached kill target holds back the loss while its win waits out the 2 s delay.
		if (myTimer <= 0 && enemyLength != 3)
		{
			Score.canPause = false;

			// Written as 0 on every pass for as long as the loss panel shows.
			PlayerPrefs.SetInt ("GameOver", 0);

      
   

            GameOver_bool = true;
            myTimer = 0;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width*0.31f,Screen.height*0.05f,Screen.width*0.42f,Screen.height*0.9f),levelfail);
				GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,Screen.width*0.3f,Screen.height*0.1f),levelfail1);
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[10]))
				{
					// Static, so it is still true when the reloaded scene starts, until this
					// class's Start clears it.
					levelRestart = true;

					Application.LoadLevel(Application.loadedLevel);
				}
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[9]))
				{
					Application.LoadLevel(0);
				}
				}
		if (level_second) 
		{
			// next and the queued lateaye calls are dropped so that only the objective panel is
			// drawn from here on.
			next = false;
			CancelInvoke ("lateaye");
			myTimer = 1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture (new Rect (Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [1])) 
			{
				// Status5.died is shared; it is zeroed now, while the scene change waits two
				// seconds for load.
				Status5.died = 0;
				Invoke ("load", 2.0f);


			}
			if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [9])) 
			{
				Application.LoadLevel (0);
			}
		}
		if (isInMyTimer) 
		{
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			GUI.Label (new Rect (Screen.width * 0.15f, Screen.height * 0.07f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles [15]);
		}
	}

	/// <summary>
	/// Stores 3 under LevelSel3, starts the large activity indicator and loads the next scene in
	/// build order.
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
