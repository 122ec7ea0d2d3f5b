/*
 * Moves a NavMeshAgent back and forth between safetypoint and safetypoint2 with a looped run clip
 * at speed 1.3, and stops it and freezes its body while Score.isPaused is set.
 */
using UnityEngine;


public class NevMeshInstan : MonoBehaviour {
	public Transform model;
	public Transform safetypoint;
	public Transform safetypoint2;
	public AnimationClip walk;
	public AnimationClip idle;
	public AnimationClip run;
	public bool run_bool = true;
	private NavMeshAgent agent;
	/// <summary>
	/// Captured in Start so every unpaused frame can undo the FreezeAll set by the paused branch.
	/// </summary>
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
			rigidbody.constraints = constraints;



			if(run_bool)
			{
				
				
				agent.Resume();
				float distance=Vector3.Distance(safetypoint.position,transform.position);
				if (distance < 2f) 
				{

					// Flipping here does not end the frame, so the destination is still set to
					// this point once more; the agent turns toward safetypoint2 from the next
					// frame.
					run_bool = false;

				
			}
				agent.SetDestination(safetypoint.position);
				model.animation[run.name].wrapMode = WrapMode.Loop;	
				animation.Play(run.name );	
				animation["run"].speed = 1.3f; 


			}
			else
			{
				agent.Resume();
				float distance=Vector3.Distance(safetypoint2.position,transform.position);
				if (distance < 2f) 
				{

					run_bool = true;
				
				
				}
				agent.SetDestination(safetypoint2.position);
				model.animation[run.name].wrapMode = WrapMode.Loop;	
				animation.Play(run.name );	
				animation["run"].speed = 1.3f; 
				
				
			}

		


		}
		else
		{
			// Pausing stops the agent, sets the run clip's speed to zero and freezes the body.
			agent.Stop ();
			animation["run"].speed = 0;
			rigidbody.constraints= RigidbodyConstraints.FreezeAll;
			
		}
	}
}
