/*
 * Plays each game feature end to end through the Play helpers: a test begins a new run (directly,
 * through Level with a seed, or through Tutorial) and drives it with wait, click and key commands.
 * It writes PlayerPrefs by hand to force a state, then checks GUI text, drawn widgets, active
 * objects, prefs and the loaded level. Every wait advances the same running scene, so the order of
 * commands inside a test matters, and tests do not run in parallel because they share one engine
 * and one set of prefs.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a job of shared/jobs.md, played through the example's scenes.</summary>
public class JobTests
{
	[Fact]
	public void Job01_Tutorial_seasons_stocks_sells_and_builds_the_stand()
	{
		Engine.Begin(Scenes.Build, 0);
		// At 30.5 s the Continue button must not exist yet; the next 1.5 s brings the total to 32
		// s, when it can be clicked.
		Run("wait 30.5");
		Assert.False(Shown("button: Continue..."));
		Run("wait 1.5", "click Continue...", "wait 23");
		Assert.True(Shown("button: Temp+5"));
		// Ten Temp+5, three Salt- and three Snack+1 clicks set the recipe and the stock that the
		// tutorial day sells from.
		Run(Times(10, "click Temp+5"));
		Run(Times(3, "click Salt-"));
		Run(Times(3, "click Snack+1"));
		Run("click New Day");
		// Right after New Day the display reads $0 and hour 0; 25 s later the day has reached hour
		// 24 and earned $6.
		Assert.Equal("$ 0", Text("moneytext"));
		Assert.Equal("Hour: 0", Text("timetext"));
		Run("wait 25");
		Assert.Equal("$ 6", Text("moneytext"));
		Assert.Equal("Hour: 24", Text("timetext"));
		// Escape opens the quit dialog; Cancel closes it so the build button can be clicked, and
		// 2.1 s later level 1 is loaded.
		Run("key escape");
		Assert.True(Shown("button: QUIT GAME") && Shown("button: Cancel"));
		Run("click Cancel", "click Build Stand - $1", "wait 2.1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Job02_Day_clock_counts_an_hour_a_second_at_the_chosen_speed()
	{
		Level(1);
		Run("wait 5.5");
		Assert.Equal("Hour: 6", Text("timeindayleft"));
		// At 5x one second adds five hours (6 to 11) and at .25x four seconds add one (to 12); at
		// 2x seven seconds would add 14 and pass hour 24, so the day ends and time stops.
		Run("click 5x", "wait 1");
		Assert.Equal("Hour: 11", Text("timeindayleft"));
		Run("click .25x", "wait 4");
		Assert.Equal("Hour: 12", Text("timeindayleft"));
		Run("click 2x", "wait 7");
		Assert.Equal("Day Over", Text("timeindayleft"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Job03_Sales_come_each_interval_close_without_stock_and_restock_by_day()
	{
		Control c = Level(1);
		// Logged captures console output, so a sale must be printed within the first half second;
		// after it the prefs read 4 snacks and $7.
		Assert.Contains("sale!", Logged(() => Run("wait 0.5")));
		Assert.Equal(4f, Pref("Snacks"));
		Assert.Equal(7f, Pref("Money"));
		// Waiting the sale interval minus 0.5 s stops just short of the next sale, so stock is
		// still 4, and half a second more sells one. Invariant formatting keeps the decimal point
		// a dot inside the command.
		Run(FormattableString.Invariant($"wait {c.correctwaitime - 0.5f}"));
		Assert.Equal(4f, Pref("Snacks"));
		Run("wait 0.5");
		Assert.Equal(3f, Pref("Snacks"));
		PlayerPrefs.SetFloat("Snacks", 0);
		Run("wait 0.1");
		Assert.True(Obj("closed").activeSelf);
		// With $100, the daytime order of five snacks costs $8.75: 100 - 8.75 = 91.25, and stock
		// goes from 0 to 5.
		PlayerPrefs.SetFloat("Money", 100);
		Run("wait 0.1", "click Snack+5 Daytime Order Costs: $8.75");
		Assert.Equal(5f, Pref("Snacks"));
		Assert.Equal(91.25f, Pref("Money"));
	}

	[Fact]
	public void Job04_End_of_day_reports_drops_stock_pays_drivers_and_offers_restock_and_recipe()
	{
		Control c = Level(1);
		PlayerPrefs.SetFloat("Drivers", 2);
		// Counting "sale!" lines over the 25 s day gives the number of sales, so money must be 5 +
		// 2 per sale + the two drivers' takings, which lie between 10 and 48.
		int sold = Regex.Matches(Logged(() => Run("wait 25")), "sale!").Count;
		float driven = Pref("Drivertotaltoday");
		Assert.InRange(driven, 10f, 48f);
		Assert.Equal(5 + 2 * sold + driven, Pref("Money"));
		Assert.Equal(0f, Pref("Snacks"));
		Assert.False(Shown("button: New Day"));
		PlayerPrefs.SetFloat("saltinsnack", 5);
		PlayerPrefs.SetFloat("snacktemp", 30);
		// Snack+5 and Snack+1 add 6 to the empty stock, and help shows the cheat texture.
		Run("click Snack+5", "click Snack+1", "click help");
		Assert.Equal(6f, Pref("Snacks"));
		Assert.True(Obj("cheatertexture1").activeSelf);
		Assert.True(Shown("button: Salt-") && Shown("button: Temp+5") && Shown("button: New Day"));
		Assert.False(Shown("button: Salt+") || Shown("button: Temp-5"));
		// The next day starts with those 6 snacks and orders 5 more, so the report's total is 6 +
		// 5 = 11, and the sales counted from the log must equal its first number.
		sold = Regex.Matches(Logged(() =>
		{
			Run("click New Day", "wait 1");
			PlayerPrefs.SetFloat("Money", 100);
			Run("click Snack+5 Daytime Order Costs: $8.75", "wait 24.5");
		}), "sale!").Count;
		Assert.Equal(sold + " out of 11 Snacks sold today", c.daysnackstotalone.text);
	}

	[Fact]
	public void Job05_New_day_counts_days_ads_and_countdowns_and_keeps_the_best_recipe()
	{
		// Day 1 is burning hot at salt 1, temp 65; day 2 rainy at salt 2; its end rolls burning hot.
		Level(3, 78);
		// UsedTV at 7 falls to 6 after one New Day, which also counts one day.
		PlayerPrefs.SetFloat("UsedTV", 7);
		Run("wait 25", "click Snack+1", "click Salt+", "click New Day");
		Assert.Equal(1f, Pref("Days"));
		Assert.Equal(6f, Pref("UsedTV"));
		Assert.Equal(2, PlayerPrefs.GetInt("DaysuntilPachinko"));
		Assert.Equal(6, PlayerPrefs.GetInt("DaysuntilBonus"));
		// After day 2 ends, the best recipe shown is still day 1's.
		Run("wait 25");
		Assert.True(Shown("box: Best Salt: 1") && Shown("box: Best Temp: 65"));
		// Forcing the Pachinko countdown to zero loads level 5 within a frame.
		PlayerPrefs.SetInt("DaysuntilPachinko", 0);
		Run("wait 0.1");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void Job06_Customer_feedback_scores_the_recipe_and_keeps_the_streak()
	{
		Control c = Level(1);
		// With a starting streak of 5 and the day's correct temp and salt, the comment is blank at
		// 3 s and green by 9 s, leaving rep 2 and streak 7.
		PlayerPrefs.SetInt("streak", 5);
		NextDay();
		PlayerPrefs.SetFloat("snacktemp", c.correcttemp1);
		PlayerPrefs.SetFloat("saltinsnack", c.correctsalt1);
		Run("wait 3");
		Assert.Equal("", c.comments.text);
		Run("wait 6");
		Assert.NotEqual("", c.comments.text);
		Assert.Equal(new Color(0f, 1f, 0f, 1f), c.comments.renderer.material.color);
		Assert.Equal(2, PlayerPrefs.GetInt("rep"));
		Assert.Equal(7, PlayerPrefs.GetInt("streak"));
		NextDay();
		Assert.True(Obj("goodstreak").activeSelf);
	}

	[Fact]
	public void Job07_Weather_sets_the_stand_snow_car_icon_and_sky()
	{
		// Seed 3 on level 2 gives a burning hot first day and a snowy next day, and these set the
		// stand model, the sky colour and the snow car.
		Control c = Level(2, 3);
		Run("wait 0.5");
		Assert.True(Obj("StandVeryHot").activeSelf);
		Assert.Equal(Find<backgroundcolor>().burninghot, c.cam.camera.backgroundColor);
		Run("wait 25");
		Assert.True(c.snowy && Shown("box: snowy"));
		Run("click Snack+1", "click New Day", "wait 1.5");
		Assert.True(Obj("StandSnowy").activeSelf && Obj("snowcar").activeSelf);
		Assert.False(Obj("StandVeryHot").activeSelf);
		Assert.Equal(Find<backgroundcolor>().snowy, c.cam.camera.backgroundColor);
	}

	[Fact]
	public void Job08_Ads_are_picked_confirmed_or_cancelled_and_count_their_days()
	{
		Level(1);
		Run("wait 25");
		PlayerPrefs.SetFloat("Money", 1000);
		// Cancel must close the ad picker; one 0.02 s frame is drawn so that the TV offer is gone.
		Run("click TV", "click Cancel Ad Order", "wait 0.02");
		Assert.False(Shown("button: 7 Days - 10x Sales for $500"));
		// Buying all three ads leaves 1000 - 500 - 200 - 45 = 255, with a days-left box for each
		// ad and the all-three bonus.
		Run("click TV", "click 7 Days - 10x Sales for $500", "click Newspaper", "click 5 Days - 5x Sales for $200");
		Run("click Billboard", "click 3 Days - 2x Sales for $45", "wait 0.02");
		Assert.Equal(255f, Pref("Money"));
		Assert.True(Shown("box: 7 Days Left") && Shown("box: 5 Days Left") && Shown("box: 3 Days Left"));
		Assert.True(Shown("box: All Three Ads Bonus - 2x More Sales!"));
	}

	[Fact]
	public void Job09_Growing_buys_the_food_truck_and_the_shop_brings_cars()
	{
		Level(1);
		Run("wait 0.5");
		PlayerPrefs.SetFloat("Money", 51);
		// 51 - 45 = 6, and 1.7 s later the truck's level 2 is loaded.
		Run("click Buy Food Truck - $ 45");
		Assert.Equal(6f, Pref("Money"));
		Run("wait 1.7");
		Assert.Equal(2, Application.loadedLevel);
		// On level 3 money reads 12 after 0.3 s, and the car that appears is gone 2 s later.
		Level(3);
		Run("wait 0.3");
		Assert.Equal(12f, Pref("Money"));
		Assert.Contains(Engine.Objects, o => o.name == "car");
		Run("wait 2");
		Assert.DoesNotContain(Engine.Objects, o => o.name == "car");
	}

	[Fact]
	public void Job10_Win_screen_counts_the_days_flashes_and_starts_over()
	{
		// With $600 the truck and the shop are bought in turn; Retire with $25001 then loads the
		// win screen at level 4.
		Tutorial();
		PlayerPrefs.SetFloat("Money", 600);
		Run("click Buy Food Truck - $ 45", "wait 1.7", "click Buy Shop - $ 250", "wait 1.7");
		PlayerPrefs.SetFloat("Money", 25001);
		PlayerPrefs.SetFloat("Days", 12);
		PlayerPrefs.SetInt("cheater", 1);
		Run("click Retire", "wait 1.7");
		Assert.Equal(4, Application.loadedLevel);
		Run("wait 0.1");
		Assert.Equal("It took you 12 Days", Obj("wintext").GetComponent<TextMesh>().text);
		Run("wait 3");
		Assert.True(Obj("white").activeSelf && Obj("cheater1").activeSelf);
		// The test counts changes of white1 over 50 frames of 0.02 s, one second, and expects 9 to
		// 11 toggles.
		int flashes = 0;
		for (int i = 0; i < 50; i++)
		{
			bool was = Obj("white1").activeSelf;
			Run("wait 0.02");
			flashes += was != Obj("white1").activeSelf ? 1 : 0;
		}
		Assert.InRange(flashes, 9, 11);
		// QUIT GAME only records the request, so play goes on; Start Over! then returns to level 0
		// with Days reset, the cheater flag kept and exactly one Music object playing.
		Run("key escape", "click QUIT GAME");
		Assert.True(Engine.QuitAsked);
		Run("click Start Over!", "wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0f, Pref("Days"));
		Assert.Equal(1, PlayerPrefs.GetInt("cheater"));
		Assert.Single(Engine.Objects, o => o.name == "Music" && o.activeSelf && o.audio.isPlaying);
	}

	[Fact]
	public void Job11_Controls_pause_the_music_swap_the_fly_camera_and_quit()
	{
		Tutorial();
		Assert.Equal(1, Application.loadedLevel);
		// One AudioSource is checked across both clicks: the first stops it, clears the
		// dontdestroyonload flag and shows OFF, and the second restarts it.
		AudioSource music = Obj("Music").audio;
		Assert.True(music.isPlaying);
		Run("click music");
		Assert.False(music.isPlaying);
		Assert.False(Obj("Music").GetComponent<dontdestroyonload>().active);
		Assert.True(Shown("box: OFF"));
		Run("click music");
		Assert.True(music.isPlaying && !Shown("box: OFF"));
		// Key c swaps the active camera between cam and camfly each time it is pressed.
		Run("key c");
		Assert.True(Obj("camfly").activeSelf && !Obj("cam").activeSelf);
		Run("key c");
		Assert.True(Obj("cam").activeSelf && !Obj("camfly").activeSelf);
		Run("key escape", "click QUIT GAME");
		Assert.True(Engine.QuitAsked);
	}

	[Fact]
	public void Job12_Snack_packs_show_one_pack_for_each_ten_snacks()
	{
		Level(1);
		Run("wait 25");
		// Each pair is stock and expected packs, one pack per ten snacks begun: 2 gives 1, 11
		// gives 2 and 91 gives 10; only pack1 to pack10 are counted.
		foreach ((int snacks, int packs) in new[] { (0, 0), (2, 1), (10, 1), (11, 2), (90, 9), (91, 10) })
		{
			PlayerPrefs.SetFloat("Snacks", snacks);
			Run("wait 0.02");
			Assert.Equal(packs, Enumerable.Range(1, 10).Count(i => Obj("pack" + i).activeSelf));
		}
	}

	[Fact]
	public void Job13_Ambience_bats_fly_beat_their_wings_and_dive_and_a_light_flickers()
	{
		// The run is seeded with 1, bat1's dive frequency is zeroed and bat2's dive is turned off,
		// so wing speed and flight distance can be bounded.
		Engine.Begin(Scenes.Build, 1);
		UnityEngine.Random.seed = 1;
		Obj("bat1").GetComponent<batsMove>()._diveFrequency = 0f;
		Obj("bat2").GetComponent<batsMove>()._dive = false;
		Run("wait 0.02");
		AnimationState Wings(string bat) => Obj(bat).transform.FindChild("batModel").animation.Cast<AnimationState>().Single();
		Assert.Equal(0.1f, Wings("bat1").speed);
		// bat2's wing speed must lie between 50 × 0.06 = 3 and 65 × 0.06 = 3.9.
		Assert.InRange(Wings("bat2").speed, 50 * 0.06f, 65 * 0.06f);
		Vector3 start = Obj("bat2").transform.position;
		Assert.InRange(start.y, 170f, 230f);
		// Over 50 frames (one second) the light must toggle 1 to 20 times and bat2 must move 40 to
		// 66 units.
		int flickers = 0;
		for (int i = 0; i < 50; i++)
		{
			bool was = Obj("light").activeSelf;
			Run("wait 0.02");
			flickers += was != Obj("light").activeSelf ? 1 : 0;
		}
		Assert.InRange((Obj("bat2").transform.position - start).magnitude, 40f, 66f);
		Assert.InRange(flickers, 1, 20);
	}
}
