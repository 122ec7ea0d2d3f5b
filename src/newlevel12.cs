/*
 * Runs a 60-second timed level. Update lowers a static clock and watches the static kill count.
 * OnGUI draws the clock and the result screen the flags select. Reaching 50 kills queues lateaye,
 * and the next flag it sets brings up a win screen with only a home button. If the clock reaches
 * zero first, a loss screen with restart and home buttons appears. Start resets the static state
 * on every load, because statics survive scene changes.
 */
using UnityEngine;

public class newlevel12 : MonoBehaviour
{
    public static bool LevelClear = true;

    public static bool Death_Ad = true;
    public static bool levelRestart;
    public GameObject player;
    /// <summary>
    /// Static kill count raised by other code and zeroed in Start. Only the exact value 50 counts
    /// as the target.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// These flags let each result screen show its ad only once per scene load, even though OnGUI
    /// runs many times.
    /// </summary>
    private bool failedonce = true;
    private bool clearonce = true;
    /// <summary>
    /// Static seconds remaining. Update lowers it, the win and objective screens hold it at 1, and
    /// the loss screen clamps it to 0.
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
    /// Clears all per-run and static state and brings the player back with cam hidden.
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
        // Sixty seconds, so the clock starts at 01:00:00.
        myTimer = 60;
        MissionComplete_bool = false;
        GameOver_bool = false;
  
    }
    void Update()
    {

        // This is checked on every frame, so while the count holds at 50 more lateaye calls pile
        // up. They all set the same flag, so the first one decides the 2-second delay.
        if(enemyLength == 50)
        {
            Invoke("lateaye", 2f);
        }


        if (!Score.isPaused)
        {
            // The clock stands still while the shared pause flag is set.
            myTimer -= Time.deltaTime;
        }



        isInMyTimer = true;
                // Example: myTimer 59.25 gives minutes 0, seconds 59 and fraction 5925 % 100 = 25,
                // displayed as 00:59:25.
                minutes = ((int) myTimer) / 60;

                seconds = ((int) myTimer) % 60;
   
                fraction = (int) (myTimer * 100) % 100;

        // Each frame Z is held writes another double-resolution screenshot named from i.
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
    /// Draws, in order: HUD, bonus notice, win screen, loss screen, objective screen, clock text.
    /// All sizes are fractions of the screen.
    /// </summary>
    void OnGUI()
    {

        if (hidethetime == false)
        {
            // This level's HUD draws the frame texture without a kill-target label.
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * .12f), time);


        }
        // While the externally set min flag is true, the notice shows and abc is queued on each
        // call to clear it after 3 seconds.
        if (min == true)
        {

            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("abc", 3f);
        }

        if (next == true)
        {

           
            
            // These progress keys are rewritten on every GUI call while the level counts as won.
            PlayerPrefs.SetInt("Level4Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);

            MissionComplete_bool = true;
            hidethetime = true;
            if (clearonce)
            {
                AdsControl.Instance.showAds();
                clearonce = false;
            }
                // Holding the clock at 1 keeps it above zero behind the win screen.
                myTimer = 1f;
            cam.SetActive(true);
            player.SetActive(false);


            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), missioncomplete);


            // Only button on the win screen. It goes to scene 0 and writes no next-level progress;
            // load is reached only from the objective screen.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * .43f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);


            }
           

        }

        // A reached kill target holds back the loss while its win waits out the 2 s delay.
        if (myTimer <= 0&&enemyLength!=50)
        {

            // Removes the negative overshoot left by Update's subtraction.
            myTimer = 0;

            PlayerPrefs.SetInt("GameOver", 1);
            GameOver_bool = true;
            // Pausing is switched off through Score while the loss screen shows.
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

                // Set before the reload; the static keeps it across the load until Start resets
                // it.
                levelRestart = true;

                Application.LoadLevel(Application.loadedLevel);

            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);

            }

        }
        // Objective overlay, driven by level_second. It clears next and pins the clock on each
        // call, and its first button leads to load after 2 seconds.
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

            // Formats the values cached in the last Update as two-digit minutes, seconds and
            // hundredths.
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
        }

    }
    void abc()
    {
        min = false;


    }
  
    /// <summary>
    /// Stores 13 under Newlevel13, shows the spinner, and loads the next scene in build order.
    /// </summary>
    void load()
    {
        PlayerPrefs.SetInt("Newlevel13", 13);
        Load();
        Application.LoadLevel(Application.loadedLevel + 1);
    }


    /// <summary>
    /// Called by the delayed Invoke from Update; next switches OnGUI to the win screen.
    /// </summary>
    void lateaye()
    {
        next = true;
    }


    /// <summary>
    /// Starts a large Android activity indicator for the scene change.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
