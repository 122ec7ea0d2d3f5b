using UnityEngine;


public class NevMesh : MonoBehaviour {
	public Transform model;
	public Transform safetypoint;
	public AnimationClip walk;
	public AnimationClip idle;
	public AnimationClip run;
	private NavMeshAgent agent;
	private RigidbodyConstraints constraints;
	
	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
		constraints = rigidbody.constraints;
	}
	
	// Update is called once per frame
	void Update () {
		if(!Score.isPaused)
		{
			// Called every unpaused frame because the paused branch stops the agent and freezes the
			// body, and both would otherwise stay so.
			agent.Resume();
			rigidbody.constraints = constraints;
			float distance=Vector3.Distance(safetypoint.position,transform.position);
			if (distance < 2.0f) 
			{
				model.animation[idle.name].wrapMode = WrapMode.Loop;
				animation.Play(idle.name );
				return;
			}
			agent.SetDestination(safetypoint.position);
			model.animation[run.name].wrapMode = WrapMode.Loop;	
			animation.Play(run.name );	
			animation["run"].speed = 1.3f; 
		}
		else
		{
			// While paused, the agent stops, the run clip's speed is zero and the rigidbody is
			// frozen, so the character holds still.
			agent.Stop ();
			animation["run"].speed = 0;
			rigidbody.constraints= RigidbodyConstraints.FreezeAll;
	
		}
	}
}
