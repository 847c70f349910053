using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the example does: its scenes, its commands, the stand-in's frames.</summary>
static class Play
{
	public static string Run(params string[] commands)
	{
		return string.Concat(commands.Select(Program.Command));
	}

	public static string[] Times(int count, string command)
	{
		return Enumerable.Repeat(command, count).ToArray();
	}

	/// <summary>A new run at the level, seeded, after its first frame (Control's Start has run).</summary>
	public static Control Level(int level, int seed = 1)
	{
		Engine.Begin(Scenes.Build, level);
		UnityEngine.Random.seed = seed;
		Run("wait 0.02");
		return Find<Control>();
	}

	/// <summary>The tutorial played through to the stand (level 1).</summary>
	public static void Tutorial()
	{
		Engine.Begin(Scenes.Build, 0);
		UnityEngine.Random.seed = 1;
		Run("wait 32", "click Continue...", "wait 23");
		Run(Times(10, "click Temp+5"));
		Run(Times(3, "click Salt-"));
		Run(Times(3, "click Snack+1"));
		Run("click New Day", "wait 25", "click Build Stand - $1", "wait 2.1");
	}

	/// <summary>The day ends, a snack is bought and the next day has begun (its targets are set).</summary>
	public static void NextDay()
	{
		Run("wait 25", "click Snack+1", "click New Day", "wait 1.5");
	}

	public static T Find<T>() where T : Component
	{
		return Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static GameObject Obj(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	public static string Text(string name)
	{
		return Obj(name).GetComponent<GUIText>().text;
	}

	public static bool Shown(string drawn)
	{
		return Engine.Drawn.Contains(drawn);
	}

	public static float Pref(string key)
	{
		return PlayerPrefs.GetFloat(key);
	}

	/// <summary>What the game printed while it played.</summary>
	public static string Logged(Action play)
	{
		TextWriter was = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(was);
		}
		return log.ToString();
	}
}
