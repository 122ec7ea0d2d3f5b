/*
 * Tracks the running score and kill count for a level and draws them as a HUD, and runs the pause
 * menu with its resume, restart and main-menu actions. The score is read from the saved "Sscore"
 * key on Start. When any level timer reaches zero, the score is saved and turned into store
 * unlocks. State is shared through static fields. The timer classes read isPaused to stop their
 * countdown and clear canPause on game over, and this class sets their levelRestart and
 * hidethetime flags.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	/// <summary>
	/// Static, so the score persists across scene loads; Start reloads it from PlayerPrefs, so it
	/// carries from level to level.
	/// </summary>
	public static int score;								//counts the score for the ongoing level
	/// <summary>
	/// Set by the pause button or Escape and cleared only by resume; TimerClass.Update skips its
	/// countdown while this is true.
	/// </summary>
	public static bool isPaused;
	/// <summary>
	/// Reset to true in Start, so the pause button reappears on each scene load.
	/// </summary>
	public static bool canPause;
	public Texture pas;
	public Texture scoree;
	public Texture kill;
	private int bestScore;
	/// <summary>
	/// Reset to 0 in Start, so kills count only the current level.
	/// </summary>
	public static int kills;								//counts the kills in the ongoing level
	/// <summary>
	/// Start sets this to 0; Update subtracts it from score on every frame that any restart flag is
	/// set.
	/// </summary>
	public static int previousscore;
	public GUISkin guiSkin;

	/// <summary>
	/// Runs on each scene load. Scene index n from 2 to 10 maps to TimerClass(n-1); for example,
	/// scene 4 clears TimerClass3.levelRestart. This clears the static flag that a restart set
	/// before reloading.
	/// </summary>
	void Start () {
		isPaused = false;
		canPause = true;
		previousscore = 0;
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, so the first run starts
		// at 0.
		score = PlayerPrefs.GetInt("Sscore");
		kills = 0;
		if (Application.loadedLevel == 2) {
			TimerClass1.levelRestart = false;
		}
		if (Application.loadedLevel == 3) {
			TimerClass2.levelRestart = false;
		}
		if (Application.loadedLevel == 4) {
			TimerClass3.levelRestart = false;
		}
		if (Application.loadedLevel == 5) {
			TimerClass4.levelRestart = false;
		}
		if (Application.loadedLevel == 6) {
			TimerClass5.levelRestart = false;
		}
		if (Application.loadedLevel == 7) {
			TimerClass6.levelRestart = false;
		}
		if (Application.loadedLevel == 8) {
			TimerClass7.levelRestart = false;
		}
		if (Application.loadedLevel == 9) {
			TimerClass8.levelRestart = false;
		}
		if (Application.loadedLevel == 10) {
			TimerClass9.levelRestart = false;
		}
	}

	void Update () {
		// These flags are static and survive reloads. Start clears only TimerClass1 to
		// TimerClass9, so a set flag from the other timers keeps this branch active.
		if (TimerClass1.levelRestart || TimerClass2.levelRestart || TimerClass3.levelRestart || TimerClass4.levelRestart || TimerClass5.levelRestart || TimerClass6.levelRestart
			|| TimerClass7.levelRestart || TimerClass8.levelRestart || TimerClass9.levelRestart || Newtimer7.levelRestart || newtimerlevel8.levelRestart ||
			newtimerlevel9.levelRestart || newtimerlevel10.levelRestart || newlevel11.levelRestart || newlevel12.levelRestart){
			score = score - previousscore;
		}
	}

	void OnGUI(){
		// HUD
		if (!isPaused) {
			// canPause is cleared by a timer's game-over branch, which hides the pause button and
			// disables Escape while the fail screen is up.
			if (canPause) {
				// The pause button is drawn only while canPause is true. It sits in the top-right
				// corner, starting at 90% of the screen width.
				if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.03f, Screen.width * 0.076f, Screen.height * 0.115f), string.Empty, guiSkin.customStyles [31]) ||
				    Input.GetKeyDown (KeyCode.Escape)) {
					isPaused = true;
					// Hides the countdown text of these timers while the pause overlay is shown;
					// resume sets them back to false.
					TimerClass3.hidethetime = true;
					TimerClass4.hidethetime = true;
					TimerClass5.hidethetime = true;
					TimerClass6.hidethetime = true;
					TimerClass7.hidethetime = true;
					TimerClass8.hidethetime = true;
					Newtimer7.hidethetime = true;
					newtimerlevel8.hidethetime = true;
					newtimerlevel9.hidethetime = true;
					newtimerlevel10.hidethetime = true;
					newlevel11.hidethetime = true;
					newlevel12.hidethetime = true;
					// An ad is requested each time the game is paused.
					AdsControl.Instance.showAds();
				}
			}
			// Draws the score frame on the left and the kill frame on the right; the numbers are
			// drawn as labels on top of them.
			GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.18f, Screen.width * 0.15f, Screen.height * 0.1f), scoree);
			GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.155f, Screen.width * 0.18f, Screen.height * 0.1f), kill);
			// The x position is (0.02 + 0.1) * 0.5 = 0.06 of the width, so on a 1920-pixel screen
			// the score starts at about 115 px.
			GUI.Label (new Rect ((Screen.width * 0.02f + Screen.width * 0.1f) * 0.5f, Screen.height * 0.2f, Screen.width * 0.09f, Screen.height * 0.1f), " " + score, guiSkin.customStyles [15]);
			// Draws the kill target for each scene index. For example, scene 2 draws "  /6" at 0.9
			// of the width, just right of the kill count at 0.87. Scenes 12 and 13 both show 50,
			// and any other index shows no target.
			if (Application.loadedLevel == 2) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /6", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 3) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /10", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 4) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /15", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 5) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /18", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 6) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /24", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 7) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /30", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 8) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /36", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 9) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /40", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 10) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /45", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 11) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /22", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 12) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /50", guiSkin.customStyles [15]);
			}
			if (Application.loadedLevel == 13) {
				GUI.Label (new Rect (Screen.width * 0.9f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), "  /50", guiSkin.customStyles [15]);
			}
			// Drawn even when the scene has no target label.
			GUI.Label (new Rect (Screen.width * 0.87f, Screen.height * 0.17f, Screen.width * 0.081f, Screen.height * 0.081f), " " + kills, guiSkin.customStyles [15]);

		}

		//saves the score when a level's timer runs out
		if (TimerClass.myTimer <= 0 || TimerClass1.myTimer <= 0 || TimerClass2.myTimer <= 0 || TimerClass3.myTimer <= 0 || TimerClass4.myTimer <= 0 ||
			TimerClass5.myTimer <= 0 || TimerClass6.myTimer <= 0 || TimerClass7.myTimer <= 0 || TimerClass8.myTimer <= 0 || TimerClass9.myTimer <= 0
			|| Newtimer7.myTimer <= 0 || newtimerlevel8.myTimer <= 0 || newtimerlevel9.myTimer <= 0 || newtimerlevel10.myTimer <= 0 ||
			newlevel11.myTimer <= 0 || newlevel12.myTimer <= 0) {
			// This block runs on every GUI call while any timer's static myTimer is at or below
			// zero, so the save repeats each time.
			PlayerPrefs.SetInt ("Sscore", score);
			PlayerPrefs.Save ();

			// send gun 2 and gun 3 options to buy in store after given number of scores.
			if (PlayerPrefs.GetInt ("Sscore") >= 300 && Menucomplete.checkgun2 != 10) {
				PlayerPrefs.SetInt ("LevelSel10", 10);
				PlayerPrefs.SetInt ("Sscore", PlayerPrefs.GetInt ("Sscore") - 300);
				PlayerPrefs.Save ();
			}
			if (PlayerPrefs.GetInt ("Sscore") >= 500 && Menucomplete.checkgun3 != 11) {
				PlayerPrefs.SetInt ("Sscore", PlayerPrefs.GetInt ("Sscore") - 500);
				PlayerPrefs.SetInt ("LevelSel11", 11);
				PlayerPrefs.Save ();
			}
		}

		// Pause Menu
		if (isPaused) {
			// A full-screen texture covers the HUD while paused.
			GUI.DrawTexture (new Rect (Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), pas);
			// Restart, by button or the R key. It sets the current scene's restart flag using the
			// same index mapping as Start, schedules Slow for 2 s later, then reloads the scene at
			// once.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.435f, Screen.width * 0.25f, Screen.height * 0.135f), string.Empty, guiSkin.customStyles [10]) ||
			    Input.GetKeyDown (KeyCode.R)) {
				Invoke ("Slow", 2f);
				if (Application.loadedLevel == 2) {
					TimerClass1.levelRestart = true;
				}
				if (Application.loadedLevel == 3) {
					TimerClass2.levelRestart = true;
				}
				if (Application.loadedLevel == 4) {
					TimerClass3.levelRestart = true;
				}
				if (Application.loadedLevel == 5) {
					TimerClass4.levelRestart = true;
				}
				if (Application.loadedLevel == 6) {
					TimerClass5.levelRestart = true;
				}
				if (Application.loadedLevel == 7) {
					TimerClass6.levelRestart = true;
				}
				if (Application.loadedLevel == 8) {
					TimerClass7.levelRestart = true;
				}
				if (Application.loadedLevel == 9) {
					TimerClass8.levelRestart = true;
				}
				if (Application.loadedLevel == 10) {
					TimerClass9.levelRestart = true;
				}
				Application.LoadLevel (Application.loadedLevel);
			}
			// Resume, by button or the E key.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.135f), string.Empty, guiSkin.customStyles [30]) ||
			    Input.GetKeyDown (KeyCode.E)) {
				//Timer only displays when its not paused
				TimerClass3.hidethetime = false;
				TimerClass4.hidethetime = false;
				TimerClass5.hidethetime = false;
				TimerClass6.hidethetime = false;
				TimerClass7.hidethetime = false;
				TimerClass8.hidethetime = false;
				Newtimer7.hidethetime = false;
				newtimerlevel8.hidethetime = false;
				newtimerlevel9.hidethetime = false;
				newtimerlevel10.hidethetime = false;
				newlevel11.hidethetime = false;
				newlevel12.hidethetime = false;
				// isPaused is cleared last. TimerClass.Update reads it to decide whether the
				// countdown advances.
				isPaused = false;
			}
			// Main menu, by button or the M key; this loads scene 0 without clearing isPaused.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.62f, Screen.width * 0.25f, Screen.height * 0.135f), string.Empty, guiSkin.customStyles [9]) ||
			    Input.GetKeyDown (KeyCode.M)) {
				Application.LoadLevel (0);
			}
		}
	}
		
	/// <summary>
	/// Sets the same per-scene restart flag as the restart button, reloads the current scene, and
	/// schedules itself again 2 s later.
	/// </summary>
	void Slow (){
		if (Application.loadedLevel == 2) {
			TimerClass1.levelRestart = true;
		}
		if (Application.loadedLevel == 3) {
			TimerClass2.levelRestart = true;
		}
		if (Application.loadedLevel == 4) {
			TimerClass3.levelRestart = true;
		}
		if (Application.loadedLevel == 5) {
			TimerClass4.levelRestart = true;
		}
		if (Application.loadedLevel == 6) {
			TimerClass5.levelRestart = true;
		}
		if (Application.loadedLevel == 7) {
			TimerClass6.levelRestart = true;
		}
		if (Application.loadedLevel == 8) {
			TimerClass7.levelRestart = true;
		}
		if (Application.loadedLevel == 9) {
			TimerClass8.levelRestart = true;
		}
		if (Application.loadedLevel == 10) {
			TimerClass9.levelRestart = true;
		}
		Application.LoadLevel(Application.loadedLevel);
		Invoke("Slow",2f);
		Application.LoadLevel(Application.loadedLevel);
	}
}
