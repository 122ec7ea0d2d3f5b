using UnityEngine;

/// <summary>
/// Main menu. Reads which guns Score has unlocked, so Score does not offer them again.
/// </summary>
public class Menucomplete : MonoBehaviour {

	public static int checkgun2;
	public static int checkgun3;

	void Start () {
		checkgun2 = PlayerPrefs.GetInt ("LevelSel10");
		checkgun3 = PlayerPrefs.GetInt ("LevelSel11");
	}
}
