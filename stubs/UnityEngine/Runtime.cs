// Stand-in for the game engine's runtime services, physics, audio, rendering and UI parts; only the
// members that src/ calls, and the settings the host's physics sets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		/// <summary>Unloads the scene; the host then builds scene index where it has it.</summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			GameObject.scene.Clear();
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public class WheelCollider : Collider
	{
		/// <summary>The collider the wheel rests on, set by the host's physics; null off the ground.</summary>
		public Collider ground;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { collider = ground };
			return ground != null;
		}
	}

	public struct WheelHit
	{
		public Collider collider;
	}

	public class MeshRenderer : Behaviour { }

	public class Animator : Behaviour { }

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed;
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastPlayed = clip; }
	}

	public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
