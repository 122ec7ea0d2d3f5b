using UnityEngine;

/// <summary>
/// Walks the animal from waypoint to waypoint until activation_nev hands it to NevMesh.
/// </summary>
public class PatrolBehavior : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 2;
	int current;

	void Update () {
		if (!Score.isPaused) {
			transform.position = Vector3.MoveTowards (transform.position, waypoints [current].position, speed * Time.deltaTime);
			if (transform.position == waypoints [current].position) {
				current = (current + 1) % waypoints.Length;
			}
		}
	}
}
