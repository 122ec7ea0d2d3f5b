using UnityEngine;

/// <summary>
/// Keeps NevMesh pathing off until the first attack while not paused.
/// </summary>
public class activation_nevIdle : MonoBehaviour {
    public NevMesh nmesh;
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
