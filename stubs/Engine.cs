// Stand-in for Unity's engine (UnityEngine), not Unity's code: the player loop that Unity runs,
// for a host program. It keeps the scene's objects, runs one frame a Step (Awake, Start, Update,
// coroutines, Invoke, delayed Destroy, OnGUI, then a level load), takes clicks and keys for the
// next frame and records what OnGUI drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		private class Later
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public Object doomed;
			public float due;
			public float rate = -1f;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		private static readonly List<Later> later = new List<Later>();

		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		private static Action<int> builder;

		private static string click, key, nextClick, nextKey;

		private static int frames;

		internal static int? loading;

		/// <summary>What OnGUI drew in the last frame: "box: TEXT" and "button: LABEL".</summary>
		public static readonly List<string> Drawn = new List<string>();

		/// <summary>Whether a button took the click of the last frame.</summary>
		public static bool ClickTaken { get; private set; }

		/// <summary>Set by Application.Quit: the host should end.</summary>
		public static bool QuitAsked { get; internal set; }

		/// <summary>Every object of the scene, active or not.</summary>
		public static GameObject[] Objects { get { return objects.ToArray(); } }

		/// <summary>An object that stays out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		/// <summary>A new run: no objects, no saved values, time at 0; then the level's scene.</summary>
		public static void Begin(Action<int> sceneBuilder, int level)
		{
			objects.Clear();
			later.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0f;
			Time.timeScale = 1f;
			QuitAsked = false;
			loading = null;
			click = key = nextClick = nextKey = null;
			builder = sceneBuilder;
			Load(level);
		}

		/// <summary>A click on the first button drawn with this label in the next frame.</summary>
		public static void Click(string label)
		{
			nextClick = Flat(label);
		}

		/// <summary>A key (escape, c ...) down in the next frame.</summary>
		public static void Key(string name)
		{
			nextKey = name;
		}

		/// <summary>One frame of this many seconds.</summary>
		public static void Step(float seconds)
		{
			frames++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			click = nextClick;
			key = nextKey;
			nextClick = nextKey = null;
			ClickTaken = false;
			Drawn.Clear();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && On(behaviour))
				{
					behaviour.started = true;
					if (Call(behaviour, "Start") is IEnumerator routine)
					{
						Resume(new Later { owner = behaviour, routine = routine });
					}
				}
			}
			Each("Update");
			for (Later due = Due(); due != null; due = Due())
			{
				if (due.routine != null)
				{
					later.Remove(due);
					Resume(due);
				}
				else if (due.doomed != null)
				{
					later.Remove(due);
					Remove(due.doomed);
				}
				else
				{
					if (due.rate < 0f)
					{
						later.Remove(due);
					}
					due.due += due.rate;
					Call(due.owner, due.method);
				}
			}
			Each("OnGUI");
			click = key = null;
			if (loading != null)
			{
				int level = loading.Value;
				loading = null;
				Load(level);
			}
		}

		internal static void Awake(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				Call(behaviour, "Awake");
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float rate)
		{
			later.Add(new Later { owner = owner, method = method, due = Time.time + delay, rate = rate });
		}

		internal static void DestroyAfter(Object doomed, float delay)
		{
			later.Add(new Later { doomed = doomed, due = Time.time + delay });
		}

		internal static bool Button(string label)
		{
			label = Flat(label);
			Drawn.Add("button: " + label);
			if (click == null || label != click)
			{
				return false;
			}
			click = null;
			ClickTaken = true;
			return true;
		}

		internal static void Box(string text)
		{
			Drawn.Add("box: " + Flat(text));
		}

		internal static bool KeyDown(string name)
		{
			return string.Equals(key, name, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A label on one line, its runs of white space made one space.</summary>
		private static string Flat(string text)
		{
			return string.Join(" ", (text ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
			{
				foreach (Component c in o.Components)
				{
					if (c is MonoBehaviour behaviour)
					{
						all.Add(behaviour);
					}
				}
			}
			return all;
		}

		private static bool On(MonoBehaviour behaviour)
		{
			return behaviour.active && behaviour.gameObject.activeInHierarchy && behaviour.gameObject.Components.Contains(behaviour);
		}

		private static void Each(string method)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && On(behaviour))
				{
					Call(behaviour, method);
				}
			}
		}

		/// <summary>The earliest call that is due, of an owner still in the scene.</summary>
		private static Later Due()
		{
			later.RemoveAll(l => l.owner != null && l.owner.gameObject.destroyed);
			Later first = null;
			foreach (Later l in later)
			{
				if (l.due <= Time.time && l.frame < frames && (first == null || l.due < first.due))
				{
					first = l;
				}
			}
			return first;
		}

		/// <summary>Runs a coroutine to its next yield, and waits there for the seconds it asks.</summary>
		private static void Resume(Later step)
		{
			if (!step.routine.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = step.routine.Current as WaitForSeconds;
			step.due = Time.time + (wait != null ? wait.seconds : 0f);
			step.frame = frames;
			later.Add(step);
		}

		private static object Call(MonoBehaviour behaviour, string name)
		{
			Type type = behaviour.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, name)] = method;
			}
			try
			{
				return method?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		private static void Remove(Object doomed)
		{
			GameObject gone = (GameObject)doomed;
			gone.transform.parent = null;
			foreach (GameObject o in objects.ToArray())
			{
				if (o == gone || Below(o, gone))
				{
					o.destroyed = true;
					objects.Remove(o);
				}
			}
		}

		private static bool Below(GameObject o, GameObject above)
		{
			for (Transform t = o.transform.parent; t != null; t = t.parent)
			{
				if (t.gameObject == above)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Every object that DontDestroyOnLoad did not keep goes; the level's scene is built.</summary>
		private static void Load(int level)
		{
			foreach (GameObject o in objects.ToArray())
			{
				if (!o.kept && !objects.Exists(k => k.kept && Below(o, k)))
				{
					o.destroyed = true;
					objects.Remove(o);
				}
			}
			Application.loadedLevel = level;
			Time.timeSinceLevelLoad = 0f;
			builder(level);
		}
	}
}
