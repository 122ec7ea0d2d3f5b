/*
 * Helpers the tests share: Load clears prefs and the died count and starts a scene through Host,
 * Run plays commands, and Drawn, Find and Static inspect the GUI record, the scene and a level
 * timer's static fields. Tests run one at a time because this state is static.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Loads scenes and plays commands through the start's own host, as a user would.</summary>
static class Play
{
	public static void Load (int level, params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll ();
		foreach (var pref in prefs)
			PlayerPrefs.SetInt (pref.key, pref.value);
		// died is static and outlives a scene load, so each test starts it at zero.
		Status5.died = 0;
		Host.Start (level);
	}

	public static void Run (params string[] commands)
	{
		foreach (var command in commands)
			Host.Run (command);
	}

	public static bool Drawn (string start)
	{
		return GUI.drawn.Exists (d => d.StartsWith (start));
	}

	public static GameObject Find (string name)
	{
		return Engine.objects.Find (o => o.name == name);
	}

	public static object Static (int level, string name)
	{
		return Host.timers [level].GetField (name, BindingFlags.Public | BindingFlags.Static).GetValue (null);
	}
}
