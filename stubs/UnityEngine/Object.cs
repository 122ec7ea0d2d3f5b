// Stand-in for Unity's engine (UnityEngine): the object and component model the game's scripts use.
// Unity itself is not here; this only lets the scripts run under the Engine driver.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference converts to false in this stub. In Unity a destroyed object does
		/// too.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			// No Awake runs in this stub, unlike Unity, which calls Awake as the component is
			// added. Start waits for the next frame.
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, due = Engine.time + time });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName);
		}

		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal Vector3? destination;
		internal bool stopped;

		public bool SetDestination (Vector3 target)
		{
			// No path is planned and true is always returned, unlike Unity's pathfinding.
			// Engine.Frame moves the agent straight toward the point at its speed.
			destination = target;
			return true;
		}

		public void Stop ()
		{
			stopped = true;
		}

		public void Resume ()
		{
			stopped = false;
		}
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		// Every clip sits on one layer, so playing one stops the others in both modes.
		public bool Play (string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			playing = animation;
			return true;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
		public float speed = 1;
	}

	public class Texture : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}
}

namespace UnityEngine.UI
{
}
