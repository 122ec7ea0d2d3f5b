// Stand-in for Unity's engine (UnityEngine): the static services the game's scripts call. There is
// no screen, renderer or device: GUI records what is drawn, screenshots are empty files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input
	{
		internal static readonly List<KeyCode> keys = new List<KeyCode> ();
		internal static readonly List<string> buttons = new List<string> ();
		internal static float? clickX, clickY;

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetKey (string name)
		{
			return keys.Exists (k => string.Equals (k.ToString (), name, StringComparison.OrdinalIgnoreCase));
		}

		public static bool GetKeyDown (KeyCode key)
		{
			// This is the same as GetKey in this stub, unlike Unity, where GetKey stays true while
			// a key is held. A pressed key lasts one frame.
			return keys.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return buttons.Contains (buttonName);
		}
	}

	public static class GUI
	{
		/// <summary>What the last frame's OnGUI pass drew, one line an item.</summary>
		public static readonly List<string> drawn = new List<string> ();

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add ("button " + style.name + " " + position);
			// True in the frame of any click inside the rectangle, whereas Unity answers on the
			// mouse release over the button.
			return Input.clickX != null && position.Contains (Input.clickX.Value, Input.clickY.Value);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			drawn.Add ("label \"" + text + "\" " + position);
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add ("texture " + image.name + " " + position);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel (int index)
		{
			if (index < Engine.sceneCount)
				Engine.pendingLevel = index;
			else
				Console.WriteLine ("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		public static void CaptureScreenshot (string filename, int superSize)
		{
			File.WriteAllBytes (filename, new byte[0]);
		}
	}

	/// <summary>Kept in a file in the working folder, read on first use and written by Save.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, int> ();
					if (File.Exists (file))
						foreach (var line in File.ReadAllLines (file)) {
							int tab = line.LastIndexOf ('\t');
							prefs [line.Substring (0, tab)] = int.Parse (line.Substring (tab + 1));
						}
				}
				return prefs;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return Prefs.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Prefs [key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, Prefs.Select (p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll ()
		{
			Prefs.Clear ();
		}
	}

	/// <summary>No device: the activity indicator does nothing.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator ()
		{
		}
	}
}
