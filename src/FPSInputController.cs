using UnityEngine;

/// <summary>
/// On the player. attack is set once the player fires; the animals' activation scripts read it.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static bool attack;

	void Start () {
		attack = false;
	}

	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			attack = true;
		}
	}
}
