/*
 * Drives the game's scripts from typed commands. Start points the engine driver at Build and loads
 * one scene, Build creates that scene's objects, and Run turns each command into input followed by
 * frames of 0.1 s. Scene 0 holds only the menu and scene 1 only the intro. From scene 2 on, Build
 * adds an intro camera, the level timer listed in timers, the score, sounds, fifty animals (three
 * of them with pathing scripts) and a bird. Wire takes a scene file's place by filling a script's
 * public skin, texture, clip and empty GameObject fields through reflection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: builds each scene of the build with the game's scripts, wired as
/// the scripts expect, and runs frames of 0.1 s through the engine stand-in for typed commands.
/// </summary>
public static class Host
{
	/// <summary>The build: the level timer of each scene, or none (0 menu, 1 intro).</summary>
	public static readonly Type[] timers = {
		null, null, typeof (TimerClass3), typeof (TimerClass4), typeof (TimerClass5), typeof (TimerClass6),
		typeof (TimerClass7), typeof (TimerClass8), typeof (Newtimer7), typeof (newtimerlevel8), typeof (newtimerlevel9),
		typeof (newtimerlevel10), typeof (newlevel11), typeof (newlevel12), typeof (TimerClass), typeof (TimerClass1),
		typeof (TimerClass2), typeof (TimerClass9)
	};
	/// <summary>
	/// Forty-six custom styles named by their index, so a drawn button line names its style by
	/// number, as in button 31.
	/// </summary>
	static readonly GUISkin skin = new GUISkin { customStyles = Enumerable.Range (0, 46).Select (i => new GUIStyle { name = "" + i }).ToArray () };

	public static void Start (int level)
	{
		Engine.Reset ();
		Engine.sceneBuilder = Build;
		// With 18 entries, Application.LoadLevel refuses scene 18 and beyond.
		Engine.sceneCount = timers.Length;
		// Build runs at once, but no script starts until the first frame that Run plays.
		Engine.LoadLevel (level);
	}

	public static void Build (int level)
	{
		if (level == 0) {
			new GameObject ("Menu").AddComponent<Menucomplete> ();
			return;
		}
		if (level == 1) {
			Wire (new GameObject ("Intro").AddComponent<animm> ());
			return;
		}
		var switchCam = new GameObject ("IntroCamera").AddComponent<SwitchCam> ();
		switchCam.cam1 = switchCam.gameObject;
		switchCam.cam2 = new GameObject ("GameCamera");
		switchCam.Timer = new GameObject ("Timer");
		// dynamic reads player whatever the timer type. Wire has given the timer's null GameObject
		// fields new objects, so player, if it was null, is a fresh object that then receives the
		// FPSInputController.
		dynamic timer = Wire (switchCam.Timer.AddComponent (timers [level]));
		switchCam.script = new GameObject ("Score");
		Wire (switchCam.script.AddComponent<Score> ());
		((GameObject)timer.player).AddComponent<FPSInputController> ();
		Wire (new GameObject ("Sounds").AddComponent<Sounds> ());
		new GameObject ("AdsControl").AddComponent<AdsControl> ();
		new GameObject ("takeScreenShot").AddComponent<takeScreenShot> ();
		for (int i = 0; i < 50; i++) {
			var animal = new GameObject ("Animal" + i);
			// Animals stand 4 apart on z 30: Animal0 at x 0, Animal47 at x 188, Animal49 at x 196.
			// They must exist before Runner looks them up by name.
			animal.transform.position = new Vector3 (i * 4, 0, 30);
			animal.AddComponent<Status5> ();
		}
		// Animal47 patrols between (180, 30) and (188, 30), which is its own start, and
		// activation_nev receives both its patrol and pathing scripts.
		var patrol = Runner<NevMesh> (47, Point ("SafetyPoint", 188, 10));
		patrol.AddComponent<PatrolBehavior> ().waypoints = new[] { Point ("Waypoint", 180, 30), Point ("Waypoint", 188, 30) };
		var activation = patrol.AddComponent<activation_nev> ();
		activation.nmesh = patrol.GetComponent<NevMesh> ();
		activation.pbehavior = patrol.GetComponent<PatrolBehavior> ();
		var shuttle = Runner<NevMeshInstan> (48, Point ("SafetyPoint", 192, 10));
		shuttle.GetComponent<NevMeshInstan> ().safetypoint2 = Point ("SafetyPoint2", 192, 30);
		shuttle.AddComponent<activation_nevInstan> ().nmesh = shuttle.GetComponent<NevMeshInstan> ();
		var idle = Runner<NevMesh> (49, Point ("SafetyPoint", 196, 10));
		idle.AddComponent<activation_nevIdle> ().nmesh = idle.GetComponent<NevMesh> ();
		var bird = Wire (new GameObject ("Bird").AddComponent<animationScript> ());
		bird.transform.position = new Vector3 (0, 10, 10);
		bird.gameObject.AddComponent<Animation> ();
		bird.model = bird.transform;
		bird.speed = 2;
		bird.target = Point ("BirdTarget", 10, 10);
		bird.target2 = Point ("BirdTarget2", 20, 10);
	}

	/// <summary>Gives an animal its pathing script, agent, clips, body and safety point.</summary>
	static GameObject Runner<T> (int index, Transform safetypoint) where T : MonoBehaviour
	{
		// First throws when no such animal exists, so Runner only works after the animal loop.
		var animal = Engine.objects.First (o => o.name == "Animal" + index);
		animal.AddComponent<NavMeshAgent> ();
		animal.AddComponent<Animation> ();
		animal.AddComponent<Rigidbody> ();
		dynamic nav = Wire (animal.AddComponent<T> ());
		nav.model = animal.transform;
		nav.safetypoint = safetypoint;
		return animal;
	}

	static Transform Point (string name, float x, float z)
	{
		var point = new GameObject (name);
		point.transform.position = new Vector3 (x, 0, z);
		return point.transform;
	}

	/// <summary>Fills a script's skin, its textures and clips (named after their fields) and its empty objects.</summary>
	static T Wire<T> (T script) where T : Component
	{
		// GetFields returns public static fields too, so a static field of these types is filled
		// as well.
		foreach (var field in script.GetType ().GetFields ()) {
			if (field.FieldType == typeof (GUISkin))
				field.SetValue (script, skin);
			if (field.FieldType == typeof (Texture))
				field.SetValue (script, new Texture { name = field.Name });
			if (field.FieldType == typeof (AnimationClip))
				field.SetValue (script, new AnimationClip { name = field.Name });
			// Fields already set keep their objects. Each new object joins Engine.objects and so
			// the scene.
			if (field.FieldType == typeof (GameObject) && field.GetValue (script) == null)
				field.SetValue (script, new GameObject (field.Name));
		}
		return script;
	}

	/// <summary>Runs one typed command and returns what it prints.</summary>
	public static string Run (string line)
	{
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words [0]) {
		case "wait":
			// Seconds become frames: wait 1.8 gives 18 frames, wait 16 gives 160.
			for (int n = (int)Math.Round (Number (words [1]) * 10); n > 0; n--)
				Engine.Frame (0.1f);
			return "";
		case "click":
			// Fractions of the screen in GUI coordinates: click 0.5 0.35 on 1280 by 720 taps (640,
			// 252).
			Engine.Click (Number (words [1]) * Screen.width, Number (words [2]) * Screen.height);
			break;
		case "key":
			KeyCode key;
			// Key names match without regard to case, so key escape works. An unknown name throws.
			if (!Enum.TryParse (words [1], true, out key))
				throw new FormatException ();
			Engine.Press (key);
			break;
		case "shoot":
			Engine.Press ("Fire1");
			// Hits the first active Status5 in creation order for 100, a kill at full health, so
			// successive shoots take Animal0, then Animal1 and so on.
			var animal = Engine.objects.Where (o => o.activeSelf).Select (o => o.GetComponent<Status5> ()).FirstOrDefault (s => s != null);
			if (animal != null)
				animal.ApplyDamage (100);
			break;
		case "screen":
			return Show ();
		default:
			throw new FormatException ();
		}
		// Click, key and shoot then play one frame, so the scripts see the input before the engine
		// clears it.
		Engine.Frame (0.1f);
		return "";
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static string Show ()
	{
		var text = new StringBuilder ("scene " + Application.loadedLevel + "\ndrawn:\n");
		foreach (var item in GUI.drawn)
			text.Append ("  " + item + "\n");
		text.Append ("objects:\n");
		foreach (var o in Engine.objects)
			text.Append ("  " + o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position + "\n");
		return text.ToString ();
	}
}
