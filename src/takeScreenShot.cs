using UnityEngine;

public class takeScreenShot :MonoBehaviour {
	
	string resolution;
	
	// Use this for initialization
	void Start () 
    {}
	
	// Update is called once per frame
	void Update () 
    {
	    if (Input.GetKeyDown(KeyCode.G))
	    {
		    Screen.SetResolution(640,1136 , false);
		    // The new size applies at the end of the frame, so the name takes the requested one.
		    resolution = string.Empty + 640 + "X" + 1136 ;
		    Application.CaptureScreenshot("ScreenShot-" + resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png",2);
		    // The counter lives in PlayerPrefs, so file names keep increasing across sessions.
		    PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
	    }
	}
}
