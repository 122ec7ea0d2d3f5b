/*
 * Runs a 65-second level countdown and draws the timer, win, loss and objective panels with
 * immediate-mode GUI. Update lowers myTimer and splits it into minutes, seconds and hundredths,
 * which OnGUI formats; OnGUI also reads the shared Status5.died value to choose a panel. When
 * Status5.died reaches 4 before time runs out, OnGUI queues lateaye, which sets next two seconds
 * later. The win panel's first button raises level_second for the objective panel, whose first
 * button schedules load for the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerClass1 : MonoBehaviour {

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
	public static int died = 0;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;
	public Texture levelfail1 ;
	public GameObject cam;
	public static bool Death_Ad = true;
	public bool level_second = false;
	public Texture objective_level2;
	public Texture objective2;
	public bool next = false;
	public static bool MissionComplete_bool = false;
	public static bool GameOver_bool = false;
	// Use this for initialization
	void Start () {

		
		// Statics keep their values across LoadLevel, so every static this class drives is reset
		// here; myTimer = 65 shows as 01:05:00.
		levelRestart = false;
		next = false;

		player.SetActive (true);
		cam.SetActive (false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 65;
		MissionComplete_bool = false;
		GameOver_bool = false;

	}

	void Update()
	{
		if (!Score.isPaused) {
			// The countdown stops while Score.isPaused is set, but the display fields below are
			// still refreshed every frame.
			myTimer -= Time.deltaTime;
		} 
		isInMyTimer = true;

		// The cast applies to myTimer before the division, so 64.5 gives minutes 1, seconds 4 and
		// fraction (int)6450 % 100 = 50, shown as 01:04:50.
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
        // Invoke is issued again on every OnGUI call for as long as this holds. Each queued call
        // only sets next to true, and the objective panel drops the ones still pending.
        if (Status5.died == 4  && myTimer > 0)
        {
           
            Invoke("lateaye", 2.0f);
        }
        // Each GUI pass while next holds pins myTimer to 1, so the countdown can't reach zero and
        // the loss branch below stays off while the win panel shows.
        if (next)
        {
         MissionComplete_bool = true;
            myTimer = 1;
            cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f),missioncomplete);
				GUI.DrawTexture(new Rect(Screen.width*0.34f,Screen.height*0.37f,Screen.width*0.3f,Screen.height*0.13f),missioncomplete1);
				// The buttons carry no text; their look comes from the skin's custom style at the
				// given index, and an index past the end of customStyles would throw.
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[11]))
				{
					level_second = true;
				}
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[9]))
				{
					Application.LoadLevel(0);
				}
	}

	// Checked after the win block, so once time is up without Status5.died at 4, this panel is
	// redrawn on every pass until a button loads a scene.
	if (myTimer <= 0 && Status5.died != 4)
		{
		Score.canPause = false;

		PlayerPrefs.SetInt ("GameOver", 0);





			GameOver_bool = true;
			myTimer = 0;
			cam.SetActive(true);
            player.SetActive(false);
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f),levelfail);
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
			// next is cleared first and the queued lateaye calls are dropped, so the win panel
			// stops drawing underneath the objective panel.
			next = false;
			CancelInvoke ("lateaye");
			myTimer = 1;
			GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * 0.9f), objective_level2);
			GUI.DrawTexture(new Rect(Screen.width*0.33f,Screen.height*0.4f,Screen.width*0.3f,Screen.height*0.04f),objective2);
			if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[1]))
			{
				// Zeroing Status5.died stops new lateaye calls being queued, and the loss branch
				// can't take over because this block keeps myTimer at 1 during the 2 s before load
				// runs.
				Status5.died = 0;
				Invoke ("load", 2.0f);


			}
			if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.73f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
		}

			if (isInMyTimer) 
		{
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
				GUI.Label (new Rect(Screen.width*0.25f,Screen.height*0.045f,Screen.width*3f,Screen.height*3f), textTime,guiSkin.customStyles[15]  );
			}
	}
	/// <summary>
	/// Stores 2 under LevelSel2, shows the handheld activity indicator and loads the next scene in
	/// build order.
	/// </summary>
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
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator();
	}
}
