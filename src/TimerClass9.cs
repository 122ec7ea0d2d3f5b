/*
 * Runs a 100-second countdown for a level with an IMGUI overlay that moves from a completion panel
 * to an objective panel before loading the next scene. Update lowers the static myTimer while
 * Score.isPaused is false and splits it into minutes, seconds and hundredths for OnGUI. When
 * another script brings the static enemyLength to 30, lateaye sets nex two seconds later and the
 * completion panel appears. Its first button sets level_second, which shows the objective panel,
 * and that panel's first button loads the next scene. If myTimer runs out first, a loss panel
 * offers a restart or scene 0.
 */
using UnityEngine;
public class TimerClass9 : MonoBehaviour {
		
	 public static bool levelRestart;
     public GameObject player;
	 public static int enemyLength;
     public static  float myTimer;
     public Texture timerframe;
     public bool isGameOver;
     public string textTime;
     private int minutes;
     private int seconds;
     private int fraction;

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
/// <summary>
/// Starts false; only lateaye raises it and only the objective branch lowers it.
/// </summary>
public bool nex;
/// <summary>
/// nex, set by lateaye, opens the completion panel; next is written but never read here.
/// </summary>
public bool next=true;
public static bool min;
public static bool MissionComplete_bool;
public static bool GameOver_bool;

    void Start()
    {
        levelRestart = false;
		enemyLength=0;
		next=true;
		player.SetActive(true);
		cam.SetActive(false);
        minutes = 0;
        seconds = 0;
        // 100 seconds reads 01:40:00 when the readout first appears.
        fraction = 0; myTimer = 100;
		MissionComplete_bool = false;
		GameOver_bool = false;
    }

	// Update is called once per frame
	void Update () {
	// Invoke is queued on every frame that enemyLength is 30. lateaye sets nex, which opens the
	// completion panel.
	if(enemyLength==30)
		{
				Invoke("lateaye",2.0f);
		}
	 if(!Score.isPaused) 
	 {
      myTimer -= Time.deltaTime;
     }
      // OnGUI draws the readout only once this is set, so the label first shows after the first
      // Update.
      isInMyTimer = true;
         // At myTimer 59.99, minutes is 59/60 = 0, seconds 59%60 = 59 and fraction 5999%100 = 99,
         // giving 00:59:99.
         minutes = (int)myTimer / 60;
            seconds = (int)myTimer % 60;
            fraction = (int)(myTimer * 100) % 100;
		if (Input.GetKey("z"))
		{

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
		if(min)
        {
			// Queued on every OnGUI pass while min holds; the first abc call, three seconds later,
			// hides the notice.
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), " 2 Seconds Added", guiSkin.customStyles[15]);
				Invoke("abc",3.0f);
		}
		// The frame texture is drawn on every pass, unlike the label, which waits on isInMyTimer.
		GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.04f, Screen.width * 0.3f, Screen.height * 0.06f), time);
		if(nex )
		{
			PlayerPrefs.SetInt("Level10Completed",1);
			MissionComplete_bool = true;
			// Holding the timer at 1 keeps it from reaching zero, so the loss panel cannot open
			// while the completion panel is shown.
			myTimer=1f;
			cam.SetActive(true);
			player.SetActive(false);
			GUI.DrawTexture( new Rect(Screen.width *0.31f, Screen.height * 0.05f, Screen.width  * 0.42f, Screen.height  * 0.9f) , missioncomplete);
			GUI.DrawTexture( new Rect(Screen.width *0.34f, Screen.height * 0.37f, Screen.width  * 0.3f, Screen.height  * 0.13f) , missioncomplete1);
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[11]))
			{
				
				
					// Stays true for the rest of the scene, as nothing in this class resets it.
					level_second=true;
				
			}
		 if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
	

		}
		 // A reached kill target holds back the loss while its win waits out the 2 s delay.
		 if (myTimer <= 0 && enemyLength!=30)
        {
            // Clamped on each pass, since Update keeps subtracting while the game is unpaused.
            myTimer = 0;
			// Records 0 under the GameOver key; this branch shows no ad.
			PlayerPrefs.SetInt("GameOver", 0);
			Score.canPause = false;
			GameOver_bool = true;
			cam.SetActive(true);
			player.SetActive(false);
		    GUI.DrawTexture( new Rect(Screen.width *0.31f, Screen.height * 0.05f, Screen.width  * 0.42f, Screen.height  * 0.9f) , levelfail);
			GUI.DrawTexture( new Rect(Screen.width *0.34f, Screen.height * 0.37f, Screen.width  * 0.3f, Screen.height  * 0.1f) , levelfail1);
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[10]))
			{
            
					// Marks this reload as a restart for any reader of the static flag until Start
					// clears it.
					levelRestart = true;
					Application.LoadLevel(Application.loadedLevel);

			
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles[9]))
			{
				Application.LoadLevel(0);
			}
        }
		if(level_second)
		{
			next=false;
				// Clearing nex and the queued lateaye calls swaps the completion panel for the
				// objective panel from the next pass on.
				nex=false;
				CancelInvoke("lateaye");
				// Keeps the timer off zero while the objective panel is up, so the loss panel
				// stays closed.
				myTimer=1f;
			
			GUI.DrawTexture( new Rect(Screen.width *0.31f, Screen.height * 0.05f, Screen.width  * 0.42f, Screen.height  * 0.9f) , objective_level2);
				GUI.DrawTexture( new Rect(Screen.width *0.34f, Screen.height * 0.36f, Screen.width  * 0.3f, Screen.height  * 0.11f) , objective2);
				
			
			
			if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.6f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty,guiSkin.customStyles[1])) 
			{
					Status5.died = 0;
					
					
				// The two-second wait runs before load starts the activity indicator and loads the
				// scene after this one in build order.
				Invoke("load",2.0f);
				
			}
		 if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height  * 0.73f, Screen.width * 0.26f, Screen.height * 0.11f), string.Empty,guiSkin.customStyles[9])) 
			{
				Application.LoadLevel(0);
			}
		}
		if (isInMyTimer)
		{
		// The fraction is hundredths, so 1.5 seconds left reads 00:01:50.
		textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction); 
		
        GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.07f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]); 
        
		}
    
	}
	void abc()
	{
		min=false;
	}
	void load(){
		Load();
		Application.LoadLevel(Application.loadedLevel + 1);
		
	}
	void lateaye()
	{
		// Runs two seconds after each Invoke from Update; the CancelInvoke in the objective branch
		// drops any calls still queued.
		nex=true;
	}

	void Load() {

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	
	}
}
