/*
 * Drives a timed IMGUI level that starts with 170 seconds on the static myTimer, which ticks down
 * in Update unless Score.isPaused is set. When the static enemyLength reaches 45, lateaye sets
 * next after two seconds and OnGUI shows the win screen. If the clock reaches zero before that,
 * OnGUI shows the fail screen instead. Either end shows one ad, disables the player object and
 * enables cam.
 */
using UnityEngine;

public class newtimerlevel9 : MonoBehaviour {

    public static bool LevelClear = true;
    public static bool Death_Ad = true;
    public static bool levelRestart;
	public GameObject player;
	
    /// <summary>
    /// Tested against 45 in Update and OnGUI; this class only resets it to 0 in Start.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// Static, so Start sets 170 again on every scene load; shown as 02:50:00.
    /// </summary>
    public static float myTimer;
	public Texture timerframe;
    public bool isGameOver;
    
    /// <summary>
    /// Guards the single ad call on the fail screen, since OnGUI runs that branch on every pass.
    /// </summary>
    private bool failedonce = true;
    private bool clearonce = true;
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
    public GameObject cam;
    public bool level_second;
    public Texture objective_level2;
    public Texture objective2;
    public bool next;
    /// <summary>
    /// Shows the "4 Seconds Added" label while true; abc is the only code here that clears it.
    /// </summary>
    public static bool min;
 	public int i = 0;
    // Use this for initialization
    void Start() {
 		// These resets matter because statics survive the restart and next-level loads; a stale
 		// hidethetime or GameOver_bool would carry into the new scene.
 		failedonce = true;
        hidethetime = false;
        clearonce = true;
		levelRestart = false;
    	enemyLength = 0;
    	next = false;
        player.SetActive(true);
        cam.SetActive(false);

       minutes = 0;
        seconds = 0;
        fraction = 0;
        myTimer = 170.0f;

        MissionComplete_bool = false;
        GameOver_bool = false;
    }
	// Update is called once per frame
	void Update () {
        // Reaching 45 queues a new lateaye on every frame the count stays there; the first call
        // sets next about 2 s later.
        if (enemyLength == 45)
        {
            Invoke("lateaye", 2f);
        }
        if (Score.isPaused == false)
        {
            myTimer -= Time.deltaTime;
        }
        
        isInMyTimer = true;

        // For myTimer 61.25: minutes 1, seconds 1, fraction 6125 % 100 = 25, giving 01:01:25.
        minutes = ((int)myTimer) / 60;
        seconds = ((int)myTimer) % 60;
        fraction = (int)(myTimer * 100) % 100;
		// Each frame with Z held writes one screenshot at twice the resolution and advances i.
		if(Input.GetKey(KeyCode.Z)){
			Application.CaptureScreenshot("ScreenShot"+i+".png",2);
			i++;
		}
    }
     void dead () {
    }
    void delay () {
    achieved = true;
    }
    
    void timestart () {
    	indication = false;
    	startnow = true;
    }
    /// <summary>
    /// Called one or more times per frame, so every branch repeats its drawing and writes. The win
    /// branch runs before the fail check and sets myTimer to 1, which stops both screens from
    /// drawing together.
    /// </summary>
    void OnGUI () {
    
    
    if(hidethetime != true) {
    GUI.DrawTexture(new Rect(Screen.width*0, Screen.height*0.03f, Screen.width*0.25f, Screen.height*0.12f),time);
        }
        if(min)
        {
            GUI.Label(new Rect(Screen.width*0.30f, Screen.height*0.25f, Screen.width*20, Screen.height*20), "4 Seconds Added", guiSkin.customStyles[15]);
            // This is queued on every GUI pass while min is set. The first call clears it about
            // three seconds after the label appears and drops the rest.
            Invoke("abc", 3f);
        }
            
    // Resetting myTimer to 1 on each pass keeps the fail condition false while this screen is up.
    if(next == true) {

            PlayerPrefs.SetInt("Level4Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);
        	MissionComplete_bool = true;
    hidethetime = true;
    if (clearonce == true)
                {
                    AdsControl.Instance.showAds();
                    clearonce = false;
                }
 		myTimer = 1;
        cam.SetActive(true);
        player.SetActive(false);
     
    GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), missioncomplete);
    if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.30f, Screen.width * 0.25f, Screen.height * 0.15f), "", guiSkin.customStyles[11]))
    {
        Status5.died = 0;
                Invoke("load", 2);
               }
    
     // The menu button saves Newlevel10 = 10, the same key that load writes, before loading scene
     // 0.
     if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), "", guiSkin.customStyles[9]))
           {
                    PlayerPrefs.SetInt("Newlevel10", 10);
                    Application.LoadLevel(0);
           }
        }

      // A reached kill target holds back the loss while its win waits out the 2 s delay. Only
      // this branch clamps the timer to 0.
      if(myTimer <= 0 && enemyLength != 45)
        {
             myTimer = 0;

            PlayerPrefs.SetInt("GameOver", 1);
            GameOver_bool = true;
            Score.canPause = false;
            hidethetime = true;
            if (failedonce == true)
            {
                AdsControl.Instance.showAds();
                failedonce = false;
            }

            cam.SetActive(true);
             player.SetActive(false);

            GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), levelfail);
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.30f, Screen.width * 0.25f, Screen.height * 0.15f), "", guiSkin.customStyles[10]))
            {
                // The reloaded scene's Start clears this flag again.
                levelRestart = true;
                Application.LoadLevel(Application.loadedLevel);                
            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), "", guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);
            }
        }

         // Clears next each pass, so from the following pass this objective panel replaces the win
         // screen, and holds the timer at 1 so the fail branch cannot fire.
         if(level_second == true)
           {

            next = false;
        	myTimer = 1;

        GUI.DrawTexture(new Rect(Screen.width*0.31f, Screen.height*0.05f, Screen.width*0.42f, Screen.height*0.9f),objective_level2);
                GUI.DrawTexture(new Rect(Screen.width*0.33f, Screen.height*0.4f, Screen.width*0.3f, Screen.height*0.04f),objective2);
    if(GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.3f,Screen.width*0.26f,Screen.height*0.15f),"",guiSkin.customStyles[1])) {
    Status5.died = 0;
              	                   Invoke("load",2);
                   }
    
     if(GUI.Button(new Rect(Screen.width*0.39f,Screen.height*0.55f,Screen.width*0.26f,Screen.height*0.15f),"",guiSkin.customStyles[9])) {
    Application.LoadLevel(0);
                   }
        }
        // Hidden once either end branch sets hidethetime.
        if(hidethetime != true) {
        textTime = string.Format("{0:00}:{1:00}:{2:00}",minutes,seconds, fraction);
        GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.06f,Screen.width*2,Screen.height*2),textTime, guiSkin.customStyles[15]);
        
        }
    }
        /// <summary>
        /// Cancelling the other pending abc calls lets a later min = true show its label for the
        /// full three seconds.
        /// </summary>
        void abc()
    {
        min = false;
        CancelInvoke("abc");
    }

public static bool MissionComplete_bool;
public static bool GameOver_bool;
/// <summary>
/// Set true by both end branches; only Start sets it back to false.
/// </summary>
public static bool hidethetime;
    /// <summary>
    /// Saves Newlevel10 = 10, starts the loading spinner, then loads the next scene by build index.
    /// </summary>
    void load () {
    PlayerPrefs.SetInt("Newlevel10", 10);
			Load();
			Application.LoadLevel(Application.loadedLevel+1);

    }
    
	void lateaye () {
		next = true;
	}
        void Load() {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
