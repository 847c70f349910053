/*
 * Checks single game rules with table-driven cases: the sale-interval multiplier for each ad and
 * streak setting, the weather flag set for each roll from 0 to 24, the money thresholds of the ad
 * buttons and the recipe tolerance of customer feedback. Each case begins a new run and reads its
 * result from Control fields, drawn widgets and PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules that the jobs rest on: the sale interval, the weather roll, the ad prices, feedback.</summary>
public class RuleTests
{
	/// <summary>
	/// TV gives 0.1, News 0.2 and Billboard 0.5; all three give 0.005, half of 0.1 × 0.2 × 0.5; a
	/// streak of 6 gives 0.75 and -6 gives 1.25.
	/// </summary>
	[Theory]
	[InlineData("", 0, 1f)]
	[InlineData("UsedTV", 0, 0.1f)]
	[InlineData("UsedNews", 0, 0.2f)]
	[InlineData("UsedBillBoard", 0, 0.5f)]
	[InlineData("UsedTV UsedNews UsedBillBoard", 0, 0.005f)]
	[InlineData("", 6, 0.75f)]
	[InlineData("", -6, 1.25f)]
	public void Sale_interval_is_the_recipe_error_times_the_ad_and_streak_multipliers(string ads, int streak, float factor)
	{
		Engine.Begin(Scenes.Build, 1);
		// Each named ad is set to 3 before the first frames run, and an empty ads string sets
		// none.
		foreach (string ad in ads.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			PlayerPrefs.SetFloat(ad, 3);
		}
		PlayerPrefs.SetInt("streak", streak);
		Run("wait 0.06");
		Control c = Find<Control>();
		Assert.True(c.correctwaittime1 > 0f);
		// Compared to four decimal places: a base interval of 2 with TV must give 0.2.
		Assert.Equal(c.correctwaittime1 * factor, c.correctwaitime, 4);
	}

	[Fact]
	public void Weather_roll_maps_each_number_to_its_weather_and_the_gaps_keep_the_last()
	{
		Control c = Level(1);
		string[] names = { "sunny", "rainny", "snowy", "cloudy", "burninghot", "tornado" };
		string seen = "";
		// Each roll is written to weather and a frame is run, after which exactly one weather flag
		// must be true; for example, rolls 5 to 9 are sunny and 23 to 24 burninghot.
		for (int roll = 0; roll < 25; roll++)
		{
			c.weather = roll;
			Run("wait 0.02");
			seen += names.Single(n => (bool)typeof(Control).GetField(n).GetValue(c)) + " ";
		}
		Assert.Equal("snowy snowy snowy burninghot snowy sunny sunny sunny sunny sunny " +
			"rainny rainny rainny rainny rainny tornado tornado tornado tornado " +
			"cloudy cloudy cloudy cloudy burninghot burninghot ", seen);
	}

	[Fact]
	public void Ads_need_money_above_their_price_and_show_the_shortfall()
	{
		Level(1);
		Run("wait 25");
		// An ad needs money above its price, so the shortfall shown is price + 1 - money: at $45
		// Billboard needs 1, Newspaper 201 - 45 = 156 and TV 501 - 45 = 456; at $500 only TV is
		// short, by 1.
		PlayerPrefs.SetFloat("Money", 45);
		Run("wait 0.02");
		Assert.False(Shown("button: Billboard"));
		Assert.True(Shown("box: Need $1") && Shown("box: Need $156") && Shown("box: Need $456"));
		PlayerPrefs.SetFloat("Money", 500);
		Run("wait 0.02");
		Assert.True(Shown("button: Billboard") && Shown("button: Newspaper") && Shown("box: Need $1"));
		Assert.False(Shown("button: TV"));
	}

	/// <summary>
	/// Offsets of exactly 10 in temp and 1 in salt, either way, still count as right and give rep
	/// 2; 10.5 and 1.5 count as wrong and give rep -1.
	/// </summary>
	[Theory]
	[InlineData(10f, 1f, 2)]
	[InlineData(-10f, -1f, 2)]
	[InlineData(10.5f, 1.5f, -1)]
	public void Feedback_takes_the_edges_as_right_and_past_them_as_wrong(float temp, float salt, int rep)
	{
		Control c = Level(1);
		// NextDay sets the day's targets, and the recipe is then offset from them; 9 s lets the
		// feedback appear.
		NextDay();
		PlayerPrefs.SetFloat("snacktemp", c.correcttemp1 + temp);
		PlayerPrefs.SetFloat("saltinsnack", c.correctsalt1 + salt);
		Run("wait 9");
		Assert.NotEqual("", c.comments.text);
		Assert.Equal(rep > 0 ? c.goodcolor : c.badcolor, c.comments.renderer.material.color);
		Assert.Equal(rep, PlayerPrefs.GetInt("rep"));
	}
}
