using UnityEngine;

/// <summary>
/// Switches the enemy from patrol to NevMesh pathing once an attack begins.
/// </summary>
public class activation_nev : MonoBehaviour {
    public NevMesh nmesh;
    public PatrolBehavior pbehavior;
	// Use this for initialization
	void Start () {
        nmesh.enabled = false;
        pbehavior.enabled = true;
  	}
	
	// Update is called once per frame
	void Update () {
	  // There is no switch back, so once the attack flag is seen the patrol stays off.
	  if( !Score.isPaused && FPSInputController.attack)
      {
          nmesh.enabled = true;
          pbehavior.enabled = false;
      }
	}
}
