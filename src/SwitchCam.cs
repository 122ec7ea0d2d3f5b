/*
 * After a 15 s delay, switches from cam1 to cam2 and enables the timer and script objects.
 */
using UnityEngine;

public class SwitchCam : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public GameObject script;
	public GameObject Timer;

	void Start () {
		cam1.SetActive (true);
		cam2.SetActive (false);
		Timer.SetActive (false);
		script.SetActive (false);
	}

	void Update () {
		// Schedules change on every frame; the first call to run cancels all pending ones.
		Invoke ("change", 15f);
	}

	void change(){	
		CancelInvoke ("change");
		cam2.SetActive(true);
		Timer.SetActive (true);
		cam1.SetActive(false);
		script.SetActive (true);
	}
}
