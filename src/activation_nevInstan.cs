using UnityEngine;

/// <summary>
/// Turns the NevMeshInstan pathing on at the first attack while not paused, and it stays on.
/// </summary>
public class activation_nevInstan : MonoBehaviour {
    public NevMeshInstan nmesh;
	// Use this for initialization
	void Start () {
        nmesh.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if( !Score.isPaused && FPSInputController.attack)
      {
          nmesh.enabled = true;
      }
	}
}
