using UnityEngine;

/// <summary>
/// Intro screen. It loads scene 2 after 15 seconds, or sooner when the button is pressed.
/// </summary>
public class animm : MonoBehaviour {
	public GUISkin guiSkin;
	// Use this for initialization
	void Start () {
Invoke("badl",15.0f);	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void badl()
	{
		Application.LoadLevel(2);
	}
	void OnGUI()
    {
	// The timed load is not cancelled, so it can still fire after the button has already started
	// the load.
	if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.7f, Screen.width * 0.23f, Screen.height * 0.15f), string.Empty, guiSkin.customStyles[45]))
			{
				Application.LoadLevel(2);
			}
			
	}
	
}
