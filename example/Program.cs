using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Unity's part: starts the game at the tutorial (level 0) and runs frames of 1/50 s on the
/// commands read from standard input, one a line, until it ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.Begin(Scenes.Build, 0);
		string line;
		while (!Engine.QuitAsked && (line = Console.ReadLine()) != null)
		{
			Console.Write(Command(line));
		}
	}

	/// <summary>Runs one command: wait SECONDS, click LABEL, key NAME or show; returns what to print.</summary>
	public static string Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "wait":
				float seconds;
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					break;
				}
				for (int i = (int)Math.Round(seconds * 50); i > 0 && !Engine.QuitAsked; i--)
				{
					Engine.Step(0.02f);
				}
				return "";
			case "click":
				Engine.Click(rest);
				Engine.Step(0.02f);
				return Engine.ClickTaken ? "" : "No button took the click on \"" + rest + "\".\n";
			case "key":
				Engine.Key(rest);
				Engine.Step(0.02f);
				return "";
			case "show":
				return Show();
			case "":
				return "";
		}
		return "Commands: wait SECONDS, click LABEL, key NAME (escape, c), show.\n";
	}

	/// <summary>The level, what the last frame drew, the texts shown and the active objects.</summary>
	static string Show()
	{
		StringBuilder text = new StringBuilder("level " + Application.loadedLevel + "\n");
		foreach (string drawn in Engine.Drawn)
		{
			text.Append(drawn).Append('\n');
		}
		StringBuilder names = new StringBuilder("objects:");
		foreach (GameObject o in Engine.Objects)
		{
			if (!o.activeInHierarchy)
			{
				continue;
			}
			GUIText guiText = o.GetComponent<GUIText>();
			TextMesh mesh = o.GetComponent<TextMesh>();
			if (guiText != null || mesh != null)
			{
				text.Append("text: ").Append(guiText != null ? guiText.text : mesh.text).Append('\n');
			}
			names.Append(' ').Append(o.name);
		}
		return text.Append(names).Append('\n').ToString();
	}
}
