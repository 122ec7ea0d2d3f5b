/*
 * Runs one timed level. Update counts a 160-second clock down and watches the static kill count
 * enemyLength. OnGUI draws the clock, then picks a win, loss or objective screen from shared
 * flags. When the count reaches 50, Update schedules lateaye, and the next flag it sets brings up
 * the win screen. If the clock runs out before that, OnGUI shows the loss screen instead. Static
 * fields are shared with other classes and survive scene loads, so Start must reset them each time
 * the scene begins.
 */
using UnityEngine;

public class newlevel11 : MonoBehaviour
{
  
    public static bool LevelClear = true;
	
    public static bool Death_Ad = true;
    public static bool levelRestart;
    public GameObject player;
    /// <summary>
    /// Static kill count shared with other code. Nothing in this class raises it, and Start sets it
    /// to 0. Win and loss both test for exactly 50, so only that value counts as reaching the
    /// target.
    /// </summary>
    public static int enemyLength;
    /// <summary>
    /// These flags hold the ad to one showing per loss and one per win in each scene load, because
    /// OnGUI runs several times a frame.
    /// </summary>
    private bool failedonce = true;
    private bool clearonce = true;
    /// <summary>
    /// Seconds left on the clock, kept static. Update lowers it, the win and objective screens pin
    /// it at 1, and the loss screen clamps it to 0.
    /// </summary>
    public static float myTimer;
    public Texture timerframe;
    public bool isGameOver;
    public string textTime;
    /// <summary>
    /// Cached in Update so OnGUI can format the clock without reading the timer again.
    /// </summary>
    private int minutes;
    private int seconds;
    private int fraction;
    private bool isInMyTimer;
    public bool indication;

    public bool startnow;


    /// <summary>
    /// Resets every per-run value, including statics left over from the last time this scene
    /// loaded, and shows the player with cam hidden.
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
        // A 160-second countdown, which first reads 02:40:00.
        myTimer = 160;
        MissionComplete_bool = false;
        GameOver_bool = false;
  
    }
    void Update()
    {

        // This runs on every frame the count stays at 50, so several lateaye calls are queued.
        // Each one only sets next to true, so the win screen appears 2 seconds after the first.
        if(enemyLength == 50)
        {
            Invoke("lateaye", 2f);
        }


        if (!Score.isPaused)
        {
            // Frame time comes off the clock only while the shared pause flag is clear.
            myTimer -= Time.deltaTime;
        }



        isInMyTimer = true;
                // Example: myTimer 125.5 gives minutes 125 / 60 = 2, seconds 125 % 60 = 5 and
                // fraction 12550 % 100 = 50, displayed as 02:05:50.
                minutes = ((int) myTimer) / 60;

               
                seconds = ((int) myTimer) % 60;
   
                fraction = (int) (myTimer * 100) % 100;

        // Holding Z saves a screenshot at twice the screen resolution on every frame. The counter
        // i gives each file its own number.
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
    /// Counter for screenshot file names, starting at ScreenShot0.png.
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
    /// Draws in a fixed order on each GUI event: HUD, bonus notice, win, loss, objective, then
    /// clock text. Later screens paint over earlier ones, and every rectangle is a fraction of the
    /// screen size.
    /// </summary>
    void OnGUI()
    {

        if (hidethetime == false)
        {

            // Shows the kill target next to the HUD; this label draws no count before the slash.
            GUI.Label(new Rect(Screen.width * .9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /50" , guiSkin.customStyles[15]);
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.03f, Screen.width * 0.25f, Screen.height * .12f), time);


        }
        // Other code sets min. While it is true the notice shows, and each GUI call queues abc to
        // clear it 3 seconds later.
        if (min == true)
        {

            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 20f, Screen.height * 20f), "4 Seconds Added", guiSkin.customStyles[15]);
            Invoke("abc", 3f);
        }

        if (next == true)
        {

           
            
            // These PlayerPrefs writes repeat on every GUI call while the win screen stays up.
            PlayerPrefs.SetInt("Level4Completed", 1);
            PlayerPrefs.SetInt("LevelClear", 1);

            MissionComplete_bool = true;
            hidethetime = true;
            if (clearonce)
            {
                AdsControl.Instance.showAds();
                clearonce = false;
            }
                // Pinning the clock at 1 stops it from reaching zero behind the win screen.
                myTimer = 1f;
            cam.SetActive(true);
            player.SetActive(false);


            GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.height * 0.0f, Screen.width, Screen.height), missioncomplete);


            // Next-level button. It clears Status5.died, then load runs 2 seconds later.
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * .3f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[11]))
            {
                Status5.died = 0;
                Invoke("load", 2f);


            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                // Home button. It stores the next level number under Newlevel12 before returning
                // to scene 0.
                PlayerPrefs.SetInt("Newlevel12", 12);
                Application.LoadLevel(0);
            }

        }

        // A reached kill target holds back the loss while its win waits out the 2 s delay.
        if (myTimer <= 0&&enemyLength!=50)
        {

            // Clamps the overshoot from the last Update so the timer never sits below zero.
            myTimer = 0;

            PlayerPrefs.SetInt("GameOver", 1);
            GameOver_bool = true;
            // Turns off pausing through the shared Score flag while the loss screen is up.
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

                // The flag is static, so it survives the reload; Start in the reloaded scene sets
                // it false again.
                levelRestart = true;

                Application.LoadLevel(Application.loadedLevel);

            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[9]))
            {
                Application.LoadLevel(0);

            }

        }
        // Objective overlay, driven by level_second. On each GUI call it clears next and pins the
        // clock at 1, and its first button reaches load just as the win screen's does.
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

            // Minutes, seconds and hundredths come from the last Update, so the label may trail
            // the timer by a frame.
            textTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
            GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.06f, Screen.width * 2f, Screen.height * 2f), textTime, guiSkin.customStyles[15]);
        }

    }
    void abc()
    {
        min = false;


    }
  
    /// <summary>
    /// Stores the next level number, starts the busy spinner, then loads the scene after this one
    /// in build order.
    /// </summary>
    void load()
    {
        PlayerPrefs.SetInt("Newlevel12", 12);
        Load();
        Application.LoadLevel(Application.loadedLevel + 1);
    }


    /// <summary>
    /// Target of the delayed Invoke in Update. Setting next makes OnGUI draw the win screen.
    /// </summary>
    void lateaye()
    {
        next = true;
    }


    /// <summary>
    /// Shows a large Android activity indicator until the next scene takes over.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
