/*
 * Plays levels 2 to 17 through Play's commands and checks what the scripts do: the countdown,
 * pausing, kill targets, the win and fail screens and their buttons, saved progress, interstitial
 * counts, kill accounting, the HUD, banking the score for guns, and screenshots. Outcomes are read
 * from GUI.drawn, PlayerPrefs, the scene's objects and, through Static, the level timer's static
 * fields. Most tests wait 16 s of game time before acting.
 */
using System;
using System.Text.RegularExpressions;
using GoogleMobileAds;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	[Theory]
	[InlineData (2, 110)] [InlineData (3, 130)] [InlineData (4, 140)] [InlineData (5, 130)]
	[InlineData (6, 150)] [InlineData (7, 160)] [InlineData (8, 170)] [InlineData (9, 160)]
	[InlineData (10, 170)] [InlineData (11, 110)] [InlineData (12, 160)] [InlineData (13, 60)]
	[InlineData (14, 30)] [InlineData (15, 65)] [InlineData (16, 50)] [InlineData (17, 100)]
	public void Countdown_starts_at_the_level_time_shows_the_clock_and_stands_still_while_paused (int level, int seconds)
	{
		Load (level);
		Run ("wait 16");
		// The timer must read between half a second and one second below the level time: for level
		// 2 at 110 s, that is 109 to 109.5.
		Assert.InRange (seconds - (float)Static (level, "myTimer"), 0.5f, 1f);
		// The clock shows minutes and seconds one second below the level time: 109 s becomes
		// 01:49, then two more digits.
		var clock = string.Format ("^label \"{0:00}:{1:00}:\\d\\d\"", (seconds - 1) / 60, (seconds - 1) % 60);
		Assert.Contains (GUI.drawn, d => Regex.IsMatch (d, clock));

		// Escape pauses, so the timer must not move in 5 s, and E then resumes it.
		Run ("key Escape");
		var paused = Static (level, "myTimer");
		Run ("wait 5");
		Assert.Equal (paused, Static (level, "myTimer"));
		Run ("key E", "wait 1");
		Assert.True ((float)Static (level, "myTimer") < (float)paused);
	}

	[Theory]
	[InlineData (2, 6, "LevelClear")] [InlineData (3, 10, "Level2Completed")] [InlineData (4, 15, " Level3Completed")]
	[InlineData (5, 18, "Level4Completed")] [InlineData (6, 24, "Level5Completed")] [InlineData (7, 30, "Level4Completed")]
	[InlineData (8, 36, "Level4Completed")] [InlineData (9, 40, "Level4Completed")] [InlineData (10, 45, "Level4Completed")]
	[InlineData (11, 22, "Level4Completed")] [InlineData (12, 50, "Level4Completed")] [InlineData (13, 50, "Level4Completed")]
	[InlineData (14, 2, "Level1Completed")] [InlineData (15, 4, null)] [InlineData (16, 3, null)]
	[InlineData (17, 30, "Level10Completed")]
	public void Reaching_the_kill_target_opens_the_mission_complete_screen (int level, int kills, string progress)
	{
		Load (level);
		Run ("wait 16");
		int ads = InterstitialClient.shown;
		for (int i = 0; i < kills; i++)
			Run ("shoot");
		Run ("wait 3");

		Assert.True (Drawn ("texture missioncomplete "));
		Assert.True ((bool)Static (level, "MissionComplete_bool"));
		if (progress != null)
			Assert.Equal (1, PlayerPrefs.GetInt (progress));
		// Scenes 2 to 13 must show one interstitial and hide the clock on winning, while 14 to 17
		// show none and keep it.
		bool newer = level <= 13;
		Assert.Equal (newer ? 1 : 0, InterstitialClient.shown - ads);
		Assert.Equal (newer, !GUI.drawn.Exists (d => Regex.IsMatch (d, "^label \"\\d\\d:\\d\\d:\\d\\d\"")));
	}

	[Fact]
	public void The_win_screen_opens_2s_after_the_target_is_reached ()
	{
		Load (2);
		// Six kills reach the scene 2 target. The screen must still be closed 1.8 s later and open
		// by 2.1 s.
		Run ("wait 16", "shoot", "shoot", "shoot", "shoot", "shoot", "shoot", "wait 1.8");
		Assert.False (Drawn ("texture missioncomplete "));
		Run ("wait 0.3");
		Assert.True (Drawn ("texture missioncomplete "));
	}

	[Theory]
	[InlineData (2, 111, 1, 1)]
	[InlineData (14, 31, 0, 0)]
	public void Time_out_without_the_target_opens_the_level_fail_screen (int level, int seconds, int gameOver, int adsShown)
	{
		// GameOver starts at -1, so either expected value, 1 for level 2 or 0 for level 14, shows
		// that the fail path wrote it.
		Load (level, ("GameOver", -1));
		Run ("wait 16");
		int ads = InterstitialClient.shown;
		// One kill stays below the target, and the wait runs one second past the level time.
		Run ("shoot", "wait " + seconds);

		Assert.True (Drawn ("texture levelfail "));
		Assert.True ((bool)Static (level, "GameOver_bool"));
		Assert.Equal (gameOver, PlayerPrefs.GetInt ("GameOver"));
		// Once the level has failed, pausing is off: the pause button (style 31) is not drawn, and
		// Escape does not pause.
		Assert.False (Score.canPause);
		Assert.False (Drawn ("button 31 "));
		Assert.Equal (adsShown, InterstitialClient.shown - ads);
		Run ("key Escape");
		Assert.False (Score.isPaused);
	}

	[Theory]
	[InlineData (2, "click 0.5 0.35", 2)]
	[InlineData (2, "click 0.5 0.6", 0)]
	[InlineData (14, "click 0.5 0.65", 14)]
	[InlineData (14, "click 0.5 0.78", 0)]
	public void The_fail_screen_restarts_the_level_or_goes_to_the_menu (int level, string button, int scene)
	{
		Load (level);
		Run ("wait 16");
		// Zeroing the timer forces a time-out on the next frame without waiting out the level.
		Host.timers [level].GetField ("myTimer").SetValue (null, 0f);
		Run ("wait 0.1", button);

		Assert.Equal (scene, Application.loadedLevel);
		if (scene != 0) {
			Assert.True ((bool)Static (level, "levelRestart"));
			Assert.True (Find ("IntroCamera").activeSelf);
		}
	}

	[Fact]
	public void Next_clears_died_then_saves_the_next_level_and_loads_it_2s_later ()
	{
		Load (2);
		// Next is the button at (640, 252). died must clear at once while the load waits 2 s, and
		// LevelSel2 then holds 2.
		Run ("wait 16", "shoot", "shoot", "shoot", "shoot", "shoot", "shoot", "wait 3", "click 0.5 0.35");
		Assert.Equal (0, Status5.died);
		Run ("wait 1.8");
		Assert.Equal (2, Application.loadedLevel);
		Run ("wait 0.3");
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelSel2"));
	}

	[Theory]
	[InlineData (14, 2, "LevelSel2", 2)]
	[InlineData (15, 4, "LevelSel2", 2)]
	[InlineData (16, 3, "LevelSel3", 3)]
	public void The_objective_panel_leads_on_to_the_next_level (int level, int kills, string key, int value)
	{
		Load (level);
		Run ("wait 16");
		for (int i = 0; i < kills; i++)
			Run ("shoot");
		// The click at (640, 468) opens the objective panel, which must lead on 2 s later, as Next
		// does.
		Run ("wait 3", "click 0.5 0.65");
		Assert.True (Drawn ("texture objective_level2 "));
		Assert.Equal (0, Status5.died);
		Run ("wait 1.8");
		Assert.False (Drawn ("texture missioncomplete "));
		Assert.Equal (level, Application.loadedLevel);
		Run ("wait 0.3");
		Assert.Equal (level + 1, Application.loadedLevel);
		Assert.Equal (value, PlayerPrefs.GetInt (key));
	}

	[Fact]
	public void Shooting_an_animal_counts_it_once_and_removes_it ()
	{
		Load (2, ("Sscore", 40));
		// The shoot has already killed Animal0, so the direct ApplyDamage hits a dead animal and
		// must change nothing: the score of 40 plus 10 stays 50, and TimerClass3, scene 2's timer,
		// counts 1.
		Run ("wait 16", "shoot");
		var animal = Find ("Animal0").GetComponent<Status5> ();
		animal.ApplyDamage (100);

		Assert.False (animal.gameObject.activeSelf);
		Assert.Equal (1, Status5.died);
		Assert.Equal (1, Score.kills);
		Assert.Equal (50, Score.score);
		Assert.Equal (1, TimerClass3.enemyLength);
	}

	[Fact]
	public void An_animal_dies_only_when_its_health_is_spent ()
	{
		Load (2);
		Run ("wait 0.1");
		var animal = Find ("Animal5").GetComponent<Status5> ();
		// 60 leaves 40 health, and the second 60 brings it to -20, the one death.
		animal.ApplyDamage (60);
		Assert.True (animal.gameObject.activeSelf);
		animal.ApplyDamage (60);
		Assert.False (animal.gameObject.activeSelf);
		Assert.Equal (1, Status5.died);
	}

	[Fact]
	public void The_HUD_shows_score_kills_and_the_scene_kill_target ()
	{
		Load (3, ("Sscore", 40));
		Run ("wait 16", "shoot", "shoot");
		// Sscore 40 plus two kills of 10 gives 60, and scene 3's target is 10.
		Assert.True (Drawn ("label \" 60\""));
		Assert.True (Drawn ("label \" 2\""));
		Assert.True (Drawn ("label \"  /10\""));
	}

	[Fact]
	public void The_pause_button_pauses_and_Resume_goes_on ()
	{
		Load (3);
		Run ("wait 16");
		int ads = InterstitialClient.shown;
		// 0.93 by 0.08 of 1280 by 720 is (1190.4, 57.6), where the pause button must be.
		Run ("click 0.93 0.08");

		Assert.True (Score.isPaused);
		Assert.True (TimerClass4.hidethetime);
		Assert.Equal (1, InterstitialClient.shown - ads);
		Assert.True (Drawn ("texture pas "));
		Run ("click 0.5 0.3");
		Assert.False (Score.isPaused);
		Assert.False (TimerClass4.hidethetime);
	}

	[Theory]
	[InlineData ("key R", 3)]
	[InlineData ("click 0.5 0.5", 3)]
	[InlineData ("key M", 0)]
	[InlineData ("click 0.5 0.7", 0)]
	public void The_pause_menu_restarts_or_goes_to_the_menu (string choice, int scene)
	{
		Load (3);
		Run ("wait 16", "key Escape", choice);
		Assert.Equal (scene, Application.loadedLevel);
		Assert.NotNull (Find (scene == 0 ? "Menu" : "IntroCamera"));
	}

	/// <summary>
	/// From a score of 520, owning neither gun banks 220 and sets LevelSel10, owning gun 2 banks 20
	/// and sets LevelSel11, and owning both banks all 520.
	/// </summary>
	[Theory]
	[InlineData (0, 0, 220, 10, 0)]
	[InlineData (10, 0, 20, 0, 11)]
	[InlineData (10, 11, 520, 0, 0)]
	public void A_timer_out_banks_the_score_and_offers_the_guns (int checkgun2, int checkgun3, int banked, int gun2, int gun3)
	{
		Menucomplete.checkgun2 = checkgun2;
		Menucomplete.checkgun3 = checkgun3;
		Load (2, ("Sscore", 520));
		Run ("wait 16");
		Assert.Equal (520, Score.score);
		// Zeroing TimerClass3's timer ends scene 2 on the next frame.
		TimerClass3.myTimer = 0;
		Run ("wait 0.1");

		Assert.Equal (banked, PlayerPrefs.GetInt ("Sscore"));
		Assert.Equal (gun2, PlayerPrefs.GetInt ("LevelSel10"));
		Assert.Equal (gun3, PlayerPrefs.GetInt ("LevelSel11"));
	}

	[Theory]
	[InlineData (2)]
	[InlineData (7)]
	public void Key_Z_saves_one_numbered_screenshot_a_frame (int level)
	{
		Load (level);
		Run ("wait 16");
		// The files are deleted first, so finding them proves this run wrote one per Z press.
		System.IO.File.Delete ("ScreenShot0.png");
		System.IO.File.Delete ("ScreenShot1.png");
		Run ("key Z", "key Z");
		Assert.True (System.IO.File.Exists ("ScreenShot0.png"));
		Assert.True (System.IO.File.Exists ("ScreenShot1.png"));
	}
}
