/*
 * Cycles four background sound objects on a repeating timer of about 22.6 s by switching them on
 * and off. Separately, it turns on soundMenu for scene indices 1 to 6 once the matching timer
 * falls below a per-level threshold.
 */
using UnityEngine;

//this class loads the background sound as per timing without repetition.

public class Sounds : MonoBehaviour {

	public float soundTime;
	public GameObject sound;
	public GameObject sound1;
	public GameObject sound2;
	public GameObject sound3;
	public GameObject soundMenu;

	void Start () {
		soundTime = 0;
		sound.SetActive (true);
		sound1.SetActive(false);
		sound2.SetActive(false);
		sound3.SetActive(false);
		soundMenu.SetActive (false);	
	}
	
	void Update () {
		// Frames between the ranges, such as 10.5 to 10.6 s, match no branch and leave the
		// previous on/off state in place.
		soundTime = soundTime + Time.deltaTime;
		if (soundTime >= 5.0f && soundTime <= 10.5f) {
			sound.SetActive(true);
			sound1.SetActive (true);
			sound2.SetActive(false);
			sound3.SetActive(false);
		}
		if (soundTime >= 10.6f && soundTime <= 15.5f) {
			sound.SetActive(false);
			sound1.SetActive (false);
			sound2.SetActive(true);
			sound3.SetActive(false);
		}
		if (soundTime >= 15.6f && soundTime <= 22.5f) {
			sound.SetActive(false);
			sound1.SetActive (true);
			sound2.SetActive(false);
			sound3.SetActive(true);
		}
		// Resetting to 0 once past 22.6 s restarts the cycle with sound alone, as Start does.
		if (soundTime >= 22.6f && soundTime <= 33.5f) {
			soundTime = 0;
			sound.SetActive(true);
			sound1.SetActive(false);
			sound3.SetActive(false);
		}

		// Nothing here turns soundMenu off; once on, it stays on until Start runs again on a scene
		// load.
		if (Application.loadedLevel == 1 && TimerClass3.myTimer <= 25.0f) {
			soundMenu.SetActive (true); 
		}
		if (Application.loadedLevel == 2 && TimerClass4.myTimer <= 30.0f) {
			soundMenu.SetActive (true); 
		}
		if (Application.loadedLevel == 3 && TimerClass5.myTimer <= 35.0f) {
			soundMenu.SetActive (true); 
		}
		if (Application.loadedLevel == 4 && TimerClass6.myTimer <= 40.0f) {
			soundMenu.SetActive (true); 
		}
		if (Application.loadedLevel == 5 && TimerClass7.myTimer <= 45.0f) {
			soundMenu.SetActive (true); 
		}	
		if (Application.loadedLevel == 6 && TimerClass8.myTimer <= 45.0f) {
			soundMenu.SetActive (true); 
		}
	}
}
