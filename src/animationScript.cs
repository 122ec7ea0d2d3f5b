using UnityEngine;

/// <summary>
/// Moves to target, then to target2, playing clips on the way.
/// </summary>
public class animationScript : MonoBehaviour {

	 public Transform target;
	 public Transform target2;

	 private Transform _me;
	 public float speed;
	 public Transform model;
	 public float localSpeed = 4;
	 int counter=1;
	 public AnimationClip deathAnim,fly,idle;
	// Use this for initialization
	void Start () {
		if (!_me)
			_me = transform;
	 
	
	
	}
	
	// Update is called once per frame
	void Update () {
		if(counter==1)
		{
			animation.Play(deathAnim.name,PlayMode.StopAll);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position , target.position, step);

		}
			// Exact Vector3 equality works because MoveTowards lands right on the target when the
			// step reaches it.
			if (transform.position==target.transform.position)
		{
			animation.Stop (deathAnim.name);
			animation.Play(fly.name,PlayMode.StopAll);
				counter=2;

			}
		if(counter==2)
		{
			animation.Play(fly.name,PlayMode.StopAll);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position , target2.position, step);

		}
		// Only on the frame of arrival, so idle and the delayed death clip are started once.
		if (counter==2 && transform.position==target2.transform.position)
		{
			animation.Stop (fly.name);
			
			
				counter=3;
				if (counter==3)
				{
					animation.Play(idle.name, PlayMode.StopAll);
					Invoke("delay",1.0f);


				}




			}
			
	}
	/// <summary>
	/// Plays the death clip a second after the arrival at target2.
	/// </summary>
	void delay()
	{
			counter=4;

					CancelInvoke("delay");
					if (counter==4)
						{
							animation.Stop (fly.name);
							animation.Play(deathAnim.name,PlayMode.StopAll);


						}
	}
}
