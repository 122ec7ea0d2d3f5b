/*
 * Runs a 110-second timed level with a target of 22 kills. Update counts the static clock down
 * and, once the static count equals 22, schedules lateaye. The next flag lateaye sets makes OnGUI
 * show the win screen, with buttons for the next level or home. If the clock runs out first, OnGUI
 * shows a loss screen with restart and home. Static state is shared with other classes, so Start
 * clears it whenever the scene loads.
 */
using UnityEngine;

public class newtimerlevel10 : MonoBehaviour
{
    public static bool LevelClear = true;

    public static bool Death_Ad = true;
    public static bool levelRestart;
    public GameObject player;
    /// <summary>
    /// Kill count held in a static that other code raises; Start zeroes it. The target here is
    /// exactly 22.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// Once-only guards, so each result screen triggers a single ad even though OnGUI is called
    /// repeatedly.
    /// </summary>
    private bool failedonce = true;
    private bool clearonce = true;
    /// <summary>
    /// Remaining seconds, static. It drops in Update, is pinned to 1 by the win and objective
    /// screens, and is clamped to 0 on loss.
    /// </summary>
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


    /// <summary>
    /// Puts every flag and the clock back to their starting values, since statics outlive the
    /// previous load of this scene.
    /// </summary>
    void  Start (){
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
        // A 110-second limit, shown at first as 01:50:00.
        myTimer = 110;
        MissionComplete_bool = false;
        GameOver_bool = false;
  
    }
    void Update()
    {

        // Each frame with the count at 22 queues another lateaye call. All of them set next, so
        // the first one, 2 seconds on, brings up the win screen.
        if(enemyLength == 22)
        {
            Invoke("lateaye", 2f);
        }
      

        // Pausing through Score.isPaused halts the countdown.
        if (!Score.isPaused)
        {
            myTimer -= Time.deltaTime;
        }



        isInMyTimer = true;
                // Example: myTimer 73.75 gives minutes 1, seconds 73 % 60 = 13 and fraction 7375 %
                // 100 = 75, displayed as 01:13:75.
                minutes = ((int) myTimer) / 60;

               
                seconds = ((int) myTimer) % 60;
   
                fraction = (int) (myTimer * 100) % 100;

        // While Z is held, a double-resolution screenshot is saved each frame, and i keeps the
        // file names apart.
        if (Input.GetKey(KeyCode.Z))
        {
            Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
            i++; // To increment the file number for next screenshot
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

    /// <summary>
    /// Screenshot file counter, starting from ScreenShot0.png.
    /// </summary>
    public int i = 0;
  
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

    public static bool min;
    public static bool MissionComplete_bool;
    public static bool GameOver_bool;
    public static bool hidethetime;
    public static int died;



    public static bool achieved = false;

    public Texture time;

    /// <summary>
    /// Paints HUD, notice, win, loss, objective, then clock text, so later screens cover earlier
    /// ones. Every rectangle scales with the screen.
    /// </summary>
    void OnGUI()
    {

        if (hidethetime == false)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * .12f), time);


        }
        // The min flag is set elsewhere. Each GUI call while it is true shows the notice and
        // queues abc to clear it after 3 seconds.
        if (min == true)
        {

            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("abc", 3f);
        }

        if (next == true)
        {

           
            
            // Progress is saved on each GUI call during the win screen.
            PlayerPrefs.SetInt("Level4Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);

            MissionComplete_bool = true;
            hidethetime = true;
            if (clearonce)
            {
                AdsControl.Instance.showAds();
                clearonce = false;
            }
                // Pinning the clock at 1 keeps the timer from expiring under the win screen.
                myTimer = 1f;
            cam.SetActive(true);
            player.SetActive(false);


            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), missioncomplete);


            // Next-level button. It clears Status5.died and triggers load after 2 seconds.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * .3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                Invoke("load", 2f);


            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                // Home button. It records 11 under Newlevel11 before returning to scene 0.
                PlayerPrefs.SetInt("Newlevel11", 11);
                Application.LoadLevel(0);
            }

        }


        // A reached kill target holds back the loss while its win waits out the 2 s delay.
        if (myTimer <= 0&&enemyLength!=22)
        {

            // Drops the below-zero overshoot from Update.
            myTimer = 0;

            PlayerPrefs.SetInt("GameOver", 1);
            GameOver_bool = true;
            // Pausing through Score is blocked on the loss screen.
            Score.canPause = false;
            hidethetime = true;
            if (failedonce)
            {
                AdsControl.Instance.showAds();
                failedonce = false;
            }
            cam.SetActive(true);
            player.SetActive(false);




            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.0f, Screen.width, Screen.height), levelfail);



            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * .3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[10]))
            {

                // The static flag outlasts the reload until the new scene's Start resets it.
                levelRestart = true;

                Application.LoadLevel(Application.loadedLevel);

            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);

            }

        }
        // Objective overlay, driven by level_second. It clears next, pins the clock, and offers
        // load or home.
        if (level_second == true)
        {
            next = false;
            myTimer = 1f;
            GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.05f, Screen.width * 0.42f, Screen.height * .9f), objective_level2);
            GUI.DrawTexture(new Rect(Screen.width * 0.33f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.04f), objective2);



        
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * .3f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[1]))
            {
                Status5.died = 0;
                Invoke("load", 2f);

            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.26f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                //HOME
                Application.LoadLevel(0);
            }
        }

        if (hidethetime == false)
        {

            // Shows the minutes, seconds and hundredths cached in the latest Update as two-digit
            // fields.
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
        }

    }
    void abc()
    {
        min = false;


    }
  
    /// <summary>
    /// Saves 11 under Newlevel11, starts the spinner, then loads the following scene in build
    /// order.
    /// </summary>
    void load()
    {
        PlayerPrefs.SetInt("Newlevel11", 11);
        Load();
        Application.LoadLevel(Application.loadedLevel + 1);
    }


    /// <summary>
    /// Reached through the 2-second Invoke; next brings up the win screen.
    /// </summary>
    void lateaye()
    {
        next = true;
    }


    /// <summary>
    /// Shows a large Android activity indicator while the next scene loads.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
