// Stand-in for Unity's engine (UnityEngine), not Unity's code: the immediate-mode GUI, input and
// application calls of the game's scripts. Buttons and boxes are recorded for the host (Engine.Drawn),
// and a button answers the click that the host queued for its label.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();

		public GUIStyle box = new GUIStyle();

		public GUIStyle button = new GUIStyle();
	}

	public class GUIContent
	{
		public string text;

		public Texture image;

		public GUIContent(string text, Texture image = null)
		{
			this.text = text;
			this.image = image;
		}

		public GUIContent(Texture image) : this(string.Empty, image)
		{
		}

		/// <summary>The text, or for a picture with none, the picture's name.</summary>
		internal string Label { get { return string.IsNullOrEmpty(text) && image != null ? image.name : text; } }
	}

	public static class GUI
	{
		private static readonly GUISkin standard = new GUISkin();

		private static GUISkin current;

		/// <summary>Set to null, it is the default skin again.</summary>
		public static GUISkin skin { get { return current ?? standard; } set { current = value; } }

		public static bool Button(Rect position, string text) { return Engine.Button(text); }

		public static bool Button(Rect position, GUIContent content) { return Engine.Button(content.Label); }

		public static void Box(Rect position, string text) { Engine.Box(text); }

		public static void Box(Rect position, GUIContent content) { Engine.Box(content.Label); }
	}

	public static class GUILayout
	{
		public static void Box(string text, GUIStyle style) { Engine.Box(text); }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		/// <summary>True during the frame for which the host queued this key.</summary>
		public static bool GetKeyDown(string name) { return Engine.KeyDown(name); }

		public static bool GetKeyDown(KeyCode key) { return Engine.KeyDown(key.ToString()); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.loading = index; }

		public static void Quit() { Engine.QuitAsked = true; }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }

		public static int height { get { return 768; } }
	}

	public static class Time
	{
		public static float time { get; internal set; }

		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;

		public static float timeSinceLevelLoad { get; internal set; }
	}

	/// <summary>Saved values, kept in memory for the run, so they carry over between scenes.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static float GetFloat(string key) { return saved.TryGetValue(key, out object v) && v is float f ? f : 0f; }

		public static int GetInt(string key) { return saved.TryGetValue(key, out object v) && v is int i ? i : 0; }

		public static void SetFloat(string key, float value) { saved[key] = value; }

		public static void SetInt(string key, int value) { saved[key] = value; }

		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
