/*
 * Runs a level's 170-second countdown and draws its HUD and end screens with immediate-mode GUI.
 * Update lowers the shared static myTimer while Score.isPaused is false and splits it into
 * minutes, seconds and hundredths, which OnGUI draws. When the static enemyLength reaches 36, next
 * becomes true two seconds later and OnGUI shows the mission-complete screen, saving completion
 * flags and offering the next level or the menu. If the timer runs out first, it shows the fail
 * screen with restart or menu. Start resets the static flags, which would otherwise keep their
 * values across scene loads.
 */
using UnityEngine;


public class Newtimer7 : MonoBehaviour {
	public static bool LevelClear = true;
	public static bool levelRestart;
	
	/// <summary>
	/// These let AdsControl show an ad only once per scene, because OnGUI enters the end-screen
	/// branches on every GUI pass.
	/// </summary>
	private bool failedonce = true;
	private bool clearonce = true;
	public static bool Death_Ad = true;
	public GameObject player;
	
	public static int enemyLength;
	
	public static float myTimer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	int minutes;
	int seconds;
	int fraction;
	bool isInMyTimer;
	public bool indication ;
	public bool startnow ;
	public static int died;
	public static bool achieved;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete;
	public Texture missioncomplete1;
	public Texture levelfail;

	public Texture levelfail1;
	public GameObject cam ;
	public bool level_second;
	public Texture objective_level2;
	public Texture objective2;
	public  bool next;
	public static bool min;
	public 	int i ;

	public static bool MissionComplete_bool;
	public static bool GameOver_bool;

	public static bool hidethetime;


	// Use this for initialization
	void Start () {



		failedonce = true;
		hidethetime = false;
		clearonce = true;
		levelRestart = false;
		enemyLength = 0;
		next = false;
		player.SetActive (true);

		cam.SetActive(false);
		minutes = 0;
		seconds = 0;
		fraction = 0;
		// 170 seconds, shown as 02:50:00 at the start.
		myTimer = 170f;
		MissionComplete_bool = false;
		GameOver_bool = false;


	}
	void dead()
	{
	}
	void delay()
	{
		achieved = true;
	}
	
	// Update is called once per frame
	void Update () {

		// A new Invoke is queued on every frame the count stays at 36, so next turns true about
		// two seconds after it first reaches 36.
		if (enemyLength == 36) {
				
						Invoke ("lateaye", 2f);
			}


		if(Score.isPaused==false)
		myTimer-=Time.deltaTime;
		isInMyTimer = true;
		
		// The cast applies before the division, so 125.37 gives 2 minutes, 5 seconds and a
		// fraction of 12537 % 100 = 37, shown as 02:05:37.
		minutes=(int) myTimer / 60;
		seconds=(int) myTimer % 60;
		fraction=(int) (myTimer * 100) % 100;
		if (Input.GetKey (KeyCode.Z)) {		
						Application.CaptureScreenshot ("ScreenShot"+i+".png",2);
			i++;
				}

	}
	void timestart()
	{
		indication = false;
		startnow  = true;

	}
	void OnGUI()

	{
		if (hidethetime == false) {
						GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
				}


		if (min) {
			GUI.Label (new Rect (Screen.width*0.3f, Screen.height*0.25f, Screen.width*20, Screen.height*20),"4 Seconds Added",guiSkin.customStyles[15]);
			// Clears min after three seconds so the label goes away.
			Invoke("abc",3f);

				}

		if (next )//mission complete
			{
			
			PlayerPrefs.SetInt ("Level4Completed",1);
			PlayerPrefs.SetInt("LevelClear", 1);
			MissionComplete_bool = true;	
			hidethetime = true;
			if (clearonce) {
				AdsControl.Instance.showAds();
				clearonce = false;
			} 
			// Pinning the timer at 1 on every GUI pass keeps the fail branch below from running
			// while this screen is up.
			myTimer = 1f;
			cam.SetActive(true);
			player.SetActive(false);

			GUI.DrawTexture(new Rect(Screen.width*0.0f, Screen.height*0.0f, Screen.width, Screen.height), missioncomplete);
			if(GUI.Button(new Rect(Screen.width*.39f, Screen.height*0.30f , Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[11])) {
				Status5.died = 0;
				Invoke ("load", 2f);
			}
			if(GUI.Button(new Rect(Screen.width*.39f, Screen.height*0.55f , Screen.width*0.25f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9])) {
				PlayerPrefs.SetInt ("Newlevel8",8);
				Application.LoadLevel(0);

				
			}
			
		}
		if (myTimer <= 0f) {
			if (enemyLength != 36) {
				

						// Clamped at zero because Update can push the timer below it before this
						// runs.
						myTimer = 0f;
						PlayerPrefs.SetInt ("GameOver",1);
						GameOver_bool = true;	
						Score.canPause = false;	hidethetime = true;

						if (failedonce) {
								AdsControl.Instance.showAds();
								failedonce = false;
						} 
						cam.SetActive (true);	
						player.SetActive (false);

						GUI.DrawTexture (new Rect (Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), levelfail);	
						if (GUI.Button (new Rect (Screen.width * .39f, Screen.height * 0.30f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [10])) {

								// Set before the reload so other code can tell a restart from a
								// fresh start.
								levelRestart = true;
				
								Application.LoadLevel (Application.loadedLevel);
				
						}
						if (GUI.Button (new Rect (Screen.width * .39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles [9])) {

								Application.LoadLevel (0);
				
				
				
						}
				
				



				} 
				}
		if (level_second) {
			next = false;
			// Held at 1 for the same reason as on the mission-complete screen, keeping the fail
			// branch away.
			myTimer = 1f;

			
			GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f), objective_level2);
			
			GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.4f, Screen.width*0.3f, Screen.height*0.04f), objective2);
			if(GUI.Button(new Rect(Screen.width*.39f, Screen.height*0.30f , Screen.width*0.26f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[1]))
			{
				Status5.died = 0;		
				Invoke ("load", 2f);
				}
			if(GUI.Button(new Rect(Screen.width*.39f, Screen.height*0.55f , Screen.width*0.26f, Screen.height*0.15f), string.Empty, guiSkin.customStyles[9])) {
				Application.LoadLevel(0);
			}
			
		}

		if (hidethetime == false) {
						// Each part is padded to two digits, for example 2, 5 and 37 become
						// 02:05:37.
						textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
						GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2, Screen.height * 2), textTime, guiSkin.customStyles [15]);
				}
		
	}
	
	
		void abc()
		{
			min = false;
		}
		void load ()
		{
		PlayerPrefs.SetInt ("Newlevel8",8);
			// Shows the handheld activity spinner, then loads the scene that follows this one in
			// build order.
			Load ();
			Application.LoadLevel(Application.loadedLevel + 1);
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
