// Not Unity API: the stand-in's driver. It does the Unity player's loop for a host program: loads
// scenes through the host's builder, takes the host's input and runs frames by Unity's rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		/// <summary>The host's scene builder: creates the objects of scene n.</summary>
		public static Action<int> sceneBuilder;
		/// <summary>How many scenes the build holds; LoadLevel refuses the others.</summary>
		public static int sceneCount;
		public static float time;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static int pendingLevel = -1;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>Clears the scene, the clock, the input and the screen size.</summary>
		public static void Reset ()
		{
			ClearScene ();
			ClearInput ();
			time = 0;
			GUI.drawn.Clear ();
			Screen.width = 1280;
			Screen.height = 720;
		}

		public static void LoadLevel (int level)
		{
			ClearScene ();
			Application.loadedLevel = level;
			sceneBuilder (level);
		}

		static void ClearScene ()
		{
			objects.Clear ();
			invokes.Clear ();
			pendingLevel = -1;
		}

		static void ClearInput ()
		{
			Input.keys.Clear ();
			Input.buttons.Clear ();
			Input.clickX = null;
		}

		public static void Press (KeyCode key)
		{
			Input.keys.Add (key);
		}

		public static void Press (string button)
		{
			Input.buttons.Add (button);
		}

		/// <summary>A tap at a screen point, in GUI coordinates (from the top left).</summary>
		public static void Click (float x, float y)
		{
			Input.clickX = x;
			Input.clickY = y;
		}

		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			var behaviours = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in behaviours)
				if (Live (b) && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (var b in behaviours)
				if (Live (b) && b.started)
					Call (b, "Update");
			foreach (var i in invokes.Where (i => i.due <= time).OrderBy (i => i.due).ToList ())
				if (invokes.Remove (i))
					Call (i.target, i.method);
			foreach (var agent in objects.Where (o => o.activeSelf).Select (o => o.GetComponent<NavMeshAgent> ()))
				if (agent != null && agent.enabled && agent.destination != null && !agent.stopped)
					agent.transform.position = Vector3.MoveTowards (agent.transform.position, agent.destination.Value, agent.speed * deltaTime);
			GUI.drawn.Clear ();
			foreach (var b in behaviours)
				if (Live (b) && b.started)
					Call (b, "OnGUI");
			ClearInput ();
			if (pendingLevel >= 0)
				LoadLevel (pendingLevel);
		}

		static bool Live (MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeSelf;
		}

		static void Call (MonoBehaviour target, string name)
		{
			var key = target.GetType ().FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method))
				methods [key] = method = target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
