// Stand-in for Unity's engine (UnityEngine), not Unity's code: the components and assets that the
// game's scripts touch. Nothing is drawn or heard; each keeps the state that the scripts set.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Component
	{
		public Color backgroundColor;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void Pause() { isPlaying = false; }
	}

	public class AnimationState
	{
		public string name;

		public float speed = 1f;
	}

	/// <summary>Enumerates its states, as Unity's Animation does.</summary>
	public class Animation : Component, IEnumerable
	{
		private readonly List<AnimationState> states = new List<AnimationState>();

		public bool isPlaying { get; private set; }

		/// <summary>A state named for the clip, played at speed 1.</summary>
		public void AddClip(string newName)
		{
			states.Add(new AnimationState { name = newName });
		}

		public bool Play()
		{
			isPlaying = states.Count > 0;
			return isPlaying;
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Component
	{
		public string text;
	}

	/// <summary>A blank placeholder for the art: only its name.</summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		/// <summary>A coroutine that yields this waits so many seconds of scaled time.</summary>
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
