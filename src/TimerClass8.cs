/*
 * Runs a 160-second countdown for a level and draws its IMGUI overlay: the timer readout, a
 * bonus-time notice, and win, loss and objective panels. Update lowers the shared static myTimer
 * while Score.isPaused is false and splits it into minutes, seconds and hundredths, which OnGUI
 * formats. Other scripts raise the static enemyLength. At 30, lateaye runs two seconds later and
 * sets next, which opens the win panel. The loss panel opens once myTimer reaches zero while
 * enemyLength differs from 30.
 */
using UnityEngine;
public class TimerClass8 : MonoBehaviour {

	 /// <summary>
	 /// Raised just before the loss panel reloads the current scene, and Start sets it back to
	 /// false.
	 /// </summary>
	 public static bool levelRestart;
     public GameObject player;
	/// <summary>
	/// Static kill count written by other scripts; the value 30 both schedules the win and blocks
	/// the loss branch.
	/// </summary>
	public static int enemyLength;
     public static  float myTimer;
     public Texture timerframe;
     public bool isGameOver;
     public string textTime;
     private int minutes;
     private int seconds;
     private int fraction;
     /// <summary>
     /// Each flag guards one ad call, so the win or loss panel, drawn on every OnGUI pass, shows an
     /// ad once per Start.
     /// </summary>
     private bool failedonce=true,clearonce=true;
     private bool isInMyTimer;
     public bool indication;
     public bool startnow;
    public static  int died;
     public static bool achieved;
	public static bool LevelClear=true;
	public static bool Death_Ad=true;
	public Texture time;
	public GUISkin guiSkin;
	public Texture missioncomplete,missioncomplete1;
	public Texture levelfail,levelfail1;
public GameObject cam;
public bool level_second;
public Texture objective_level2, objective2;
public bool next;
public static bool min;
public static bool MissionComplete_bool;
public static bool GameOver_bool;
	public static bool hidethetime;

    void Start()
    {
		failedonce = true;
		hidethetime = false;
		min = false;
		clearonce=true;
        levelRestart = false;
		enemyLength=0;
		next=false;
		player.SetActive(true);
		cam.SetActive(false);
        minutes = 0;
        seconds = 0;
        // 160 seconds reads 02:40:00 when the readout first appears.
        fraction = 0; myTimer = 160;
		MissionComplete_bool = false;
		GameOver_bool = false;
    }

	// Update is called once per frame
	void Update () {
	if(enemyLength==30)
		{
				// Queued again on every frame the count stays at 30, so lateaye can run several
				// times; each run only sets next to true.
				Invoke("lateaye",2.0f);
		}
	 if(!Score.isPaused) 
	 {
      myTimer -= Time.deltaTime;
     }
      isInMyTimer = true;
         // The cast binds before the division: at myTimer 125.37, minutes is 125/60 = 2, seconds
         // 125%60 = 5 and fraction 12537%100 = 37, giving 02:05:37.
         minutes = (int)myTimer / 60;
            seconds = (int)myTimer % 60;
            fraction = (int)(myTimer * 100) % 100;
		if (Input.GetKey("z"))
		{

			// Runs on every frame the key is held, with i making each file name distinct; the 2
			// captures at twice the screen resolution.
			Application.CaptureScreenshot("ScreenShot"+i +".png",2);
			i++;
			
		}
	}
	public int i;
	 void dead()
	 {
		 
	 }
		
	void delay()
	{
		achieved=true;

	}
	void timestart()
	{
		indication=false;
		startnow=true;
		
	}
	void OnGUI()
    {
		if(!hidethetime)
		{
		GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * 0.12f), time);
		}
		 
		if(min)
        {
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
				// OnGUI runs several times a frame, so this queues many abc calls; the first one,
				// three seconds later, clears min and ends the notice.
				Invoke("abc",3.0f);
		}
		if(next)
		{
			PlayerPrefs.SetInt("Level4Completed",1);
			PlayerPrefs.SetInt("LevelClear", 1);
			MissionComplete_bool = true;
			hidethetime = true;
			if(clearonce)
			  {
						AdsControl.Instance.showAds();
 			 		clearonce=false;
			  }
			// Pinning the timer at 1 keeps the loss branch below from opening while the win panel
			// is up, even though Update keeps subtracting.
			myTimer=1f;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), missioncomplete);
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
			{
					Status5.died = 0;
				

					// Two seconds after the press, load starts the activity indicator and opens
					// the next scene in build order.
					Invoke("load",2.0f);
				
			}
		 if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
			{
			PlayerPrefs.SetInt("Newlevel7",7);
				Application.LoadLevel(0);
			}
	

		}
		 // A reached kill target holds back the loss while its win waits out the 2 s delay.
		 if (myTimer <= 0 && enemyLength!=30)
        {
            // Clamped on each pass, since Update keeps subtracting while the game is unpaused.
            myTimer = 0;
			PlayerPrefs.SetInt("GameOver", 1);
			GameOver_bool = true;
			Score.canPause = false;
			hidethetime = true;
			if(failedonce)
			  {
						AdsControl.Instance.showAds();
 			 		failedonce=false;
			  }
			cam.SetActive(true);
			player.SetActive(false);
		    GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), levelfail);
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[10]))
			{
            
					// Marks this reload as a restart for any reader of the static flag until Start
					// clears it.
					levelRestart = true;
					Application.LoadLevel(Application.loadedLevel);

			
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
        }
		// Nothing in this class sets level_second; while it is true, next is cleared and the timer
		// is held at 1, so the countdown cannot run out behind this panel.
		if(level_second)
		{
			next=false;
				myTimer=1f;
			
			GUI.DrawTexture( new Rect(Screen.width *0.31f, Screen.height * 0.05f, Screen.width  * 0.42f, Screen.height  * 0.9f) , objective_level2);
				GUI.DrawTexture( new Rect(Screen.width *0.33f, Screen.height * 0.4f, Screen.width  * 0.3f, Screen.height  * 0.04f) , objective2);
				
			
			
			if (GUI.Button(new Rect(Screen.width * 0.39f , Screen.height  * 0.3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty,guiSkin.customStyles[1])) 
			{
					Status5.died = 0;
					
					
				Invoke("load",2.0f);
				
			}
		 if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height  * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty,guiSkin.customStyles[9])) 
			{
				Application.LoadLevel(0);
			}
		}
		
		
		if(!hidethetime)
		{
		// Each field is padded to two digits, so minutes 2, seconds 5 and fraction 7 read
		// 02:05:07.
		textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction); 
		
        GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]); 
        
		}
    
	}
	void abc()
	{
		min=false;
	}

	void load(){
		PlayerPrefs.SetInt("Newlevel7",7);
		Load();
		// Loads the scene after this one in build order.
		Application.LoadLevel(Application.loadedLevel + 1);
		
	}

	void lateaye()
	{
		next=true;
	}

	void Load() {

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	
	}
}
