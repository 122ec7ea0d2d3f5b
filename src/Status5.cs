using UnityEngine;

/// <summary>
/// An animal's health. Its death is counted once, in died, the HUD's kills and score, and every
/// level timer's enemyLength, and the animal is removed.
/// </summary>
public class Status5 : MonoBehaviour {

	public static int died;
	public float health = 100;

	public void ApplyDamage (float damage) {
		if (health <= 0) {
			return;
		}
		health -= damage;
		if (health <= 0) {
			died++;
			Score.kills++;
			Score.score += 10;
			TimerClass2.enemyLength++;
			TimerClass3.enemyLength++;
			TimerClass4.enemyLength++;
			TimerClass5.enemyLength++;
			TimerClass6.enemyLength++;
			TimerClass7.enemyLength++;
			TimerClass8.enemyLength++;
			TimerClass9.enemyLength++;
			Newtimer7.enemyLength++;
			newtimerlevel8.enemyLength++;
			newtimerlevel9.enemyLength++;
			newtimerlevel10.enemyLength++;
			newlevel11.enemyLength++;
			newlevel12.enemyLength++;
			gameObject.SetActive (false);
		}
	}
}
