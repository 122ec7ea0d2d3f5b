/*
 * Scene tests that load a scene by index, optionally with saved prefs given as name-value pairs,
 * then drive it with scripted waits, clicks, keys and shots through the statically imported Play
 * helpers. They check object activity, positions, animations, static flags and prefs. Within a
 * test the waits add up, so moving one Run step shifts every timing check after it.
 */
using System.IO;
using GoogleMobileAds;
using UnityEngine;
using Xunit;
using static Play;

public class SceneTests
{
	/// <summary>
	/// Reads each object's own activeSelf flag, in the order the names were given, so the result
	/// can be compared element by element with an expected array.
	/// </summary>
	static bool[] Active (params string[] names)
	{
		return System.Array.ConvertAll (names, n => Find (n).activeSelf);
	}

	[Fact]
	public void The_background_sounds_change_on_their_timings_and_the_menu_sound_follows_the_paired_timer ()
	{
		Load (2);
		// At 31 the menu sound stays off; the end of this test lowers the timer to 30 to show that
		// this value turns it on.
		TimerClass4.myTimer = 31;
		Run ("wait 5.5");
		Assert.Equal (new[] { true, true, false, false, false }, Active ("sound", "sound1", "sound2", "sound3", "soundMenu"));
		Run ("wait 5.5");
		Assert.Equal (new[] { false, false, true, false }, Active ("sound", "sound1", "sound2", "sound3"));
		Run ("wait 5");
		Assert.Equal (new[] { false, true, false, true }, Active ("sound", "sound1", "sound2", "sound3"));
		// The waits add up to 5.5, 11, 16 and 23 seconds; by 23 s the cycle has wrapped, so
		// soundTime is expected back between 0 and 1.
		Run ("wait 7");
		Assert.Equal (new[] { true, false, false, false }, Active ("sound", "sound1", "sound2", "sound3"));
		Assert.InRange (Find ("Sounds").GetComponent<Sounds> ().soundTime, 0, 1);

		Assert.False (Find ("soundMenu").activeSelf);
		TimerClass4.myTimer = 30;
		Run ("wait 0.1");
		Assert.True (Find ("soundMenu").activeSelf);
	}

	[Fact]
	public void The_intro_camera_runs_15s_then_the_game_camera_timer_and_HUD_take_over ()
	{
		Load (2);
		// The waits of 14.9 s and then 15.4 s in total fall either side of the 15 s switch.
		Run ("wait 14.9");
		Assert.Equal (new[] { true, false, false, false }, Active ("IntroCamera", "GameCamera", "Timer", "Score"));
		Run ("wait 0.5");
		Assert.Equal (new[] { false, true, true, true }, Active ("IntroCamera", "GameCamera", "Timer", "Score"));
	}

	[Fact]
	public void The_intro_screen_loads_the_first_level_after_15s_or_on_its_button ()
	{
		Load (1);
		// The waits of 14.8 s and then 15.3 s in total fall either side of the 15 s load.
		Run ("wait 14.8");
		Assert.Equal (1, Application.loadedLevel);
		Run ("wait 0.5");
		Assert.Equal (2, Application.loadedLevel);

		Load (1);
		Run ("click 0.8 0.75");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Key_G_sets_the_phone_resolution_and_numbers_its_screenshots_in_the_saved_prefs ()
	{
		Load (2, ("number", 4));
		// Deleting the file first means the Exists check can only pass on a new write, named from
		// 640, 1136 and the saved counter 4.
		File.Delete ("ScreenShot-640X1136-4.png");
		Run ("key G");
		Assert.Equal (640, Screen.width);
		Assert.Equal (1136, Screen.height);
		Assert.True (File.Exists ("ScreenShot-640X1136-4.png"));
		Assert.Equal (5, PlayerPrefs.GetInt ("number"));
	}

	[Fact]
	public void A_fleeing_animal_runs_to_safety_after_the_first_shot_and_freezes_while_paused ()
	{
		Load (2);
		// The 16 s wait gets past the 15 s intro; Escape pauses play and E resumes it.
		Run ("wait 16", "shoot", "wait 3", "key Escape");
		var animal = Find ("Animal47");
		var held = animal.transform.position;
		// The animal has moved but has not yet reached its safety point at x 188.
		Assert.NotEqual (188, held.x);
		Run ("wait 1");
		Assert.True (animal.transform.position == held);
		Assert.Equal (RigidbodyConstraints.FreezeAll, animal.transform.rigidbody.constraints);
		Assert.Equal (0, animal.transform.animation ["run"].speed);

		Run ("key E", "wait 4");
		Assert.True (animal.transform.position == new Vector3 (188, 0, 10));
		Assert.Equal (WrapMode.Loop, animal.transform.animation ["idle"].wrapMode);
		Assert.True (animal.transform.animation.IsPlaying ("idle"));
	}

	[Fact]
	public void A_shuttling_animal_turns_at_each_safety_point ()
	{
		Load (2);
		Run ("wait 16", "shoot", "wait 5.5");
		var shuttle = Find ("Animal48").GetComponent<NevMeshInstan> ();
		Assert.False (shuttle.run_bool);
		Assert.InRange (shuttle.transform.position.z, 10, 15);
		Run ("key Escape", "key E", "wait 5");
		Assert.True (shuttle.run_bool);
		Assert.InRange (shuttle.transform.position.z, 20, 30);
	}

	[Fact]
	public void Pathing_stays_off_and_patrol_on_until_the_first_shot_outside_a_pause ()
	{
		Load (2);
		Run ("wait 16");
		var patrol = Find ("Animal47");
		Assert.NotEqual (188, patrol.transform.position.x);
		Assert.False (patrol.GetComponent<NevMesh> ().enabled);
		Assert.True (patrol.GetComponent<PatrolBehavior> ().enabled);

		// The shot is taken while paused: it sets the attack flag but leaves every path agent off.
		Run ("key Escape", "shoot", "wait 0.5");
		Assert.True (FPSInputController.attack);
		Assert.False (patrol.GetComponent<NevMesh> ().enabled);
		Assert.False (Find ("Animal48").GetComponent<NevMeshInstan> ().enabled);

		// Pathing takes over only after play resumes.
		Run ("key E", "wait 0.1", "key Escape", "key E", "wait 0.1");
		Assert.True (patrol.GetComponent<NevMesh> ().enabled);
		Assert.False (patrol.GetComponent<PatrolBehavior> ().enabled);
		Assert.True (Find ("Animal48").GetComponent<NevMeshInstan> ().enabled);
		Assert.True (Find ("Animal49").GetComponent<NevMesh> ().enabled);
	}

	[Fact]
	public void The_bird_flies_to_both_targets_then_idles_and_plays_death_a_second_later ()
	{
		Load (2);
		var bird = Find ("Bird");
		Run ("wait 1");
		Assert.True (bird.transform.animation.IsPlaying ("deathAnim"));
		Run ("wait 8");
		Assert.True (bird.transform.animation.IsPlaying ("fly"));
		Run ("wait 3.2");
		Assert.True (bird.transform.position == new Vector3 (20, 0, 10));
		Assert.True (bird.transform.animation.IsPlaying ("idle"));
		// The loop polls in 0.1 s steps, at most 20 times; frames stays 0 if death is already
		// playing, so the range 1 to 11 means death starts after idling begins, within about 1.1
		// s.
		int frames = 0;
		while (!bird.transform.animation.IsPlaying ("deathAnim") && frames++ < 20)
			Run ("wait 0.1");
		Assert.InRange (frames, 1, 11);
		Run ("wait 0.5");
		Assert.True (bird.transform.animation.IsPlaying ("deathAnim"));
	}

	[Fact]
	public void ShowAds_shows_the_loaded_interstitial_and_loads_the_next ()
	{
		Load (2);
		Run ("wait 0.1");
		// The shown counter is static and may already include earlier shows, so only the
		// difference is checked.
		int ads = InterstitialClient.shown;
		AdsControl.Instance.showAds ();
		AdsControl.Instance.showAds ();
		Assert.Equal (2, InterstitialClient.shown - ads);
	}

	[Fact]
	public void The_main_menu_reads_the_gun_unlocks ()
	{
		// The prefs LevelSel10 and LevelSel11 are expected in checkgun2 and checkgun3.
		Load (0, ("LevelSel10", 10), ("LevelSel11", 11));
		Run ("wait 0.1");
		Assert.Equal (10, Menucomplete.checkgun2);
		Assert.Equal (11, Menucomplete.checkgun3);
	}
}
