// Stand-in for Unity's value types, physics, audio, time, saved preferences and application
// calls (UnityEngine), not Unity itself: only the members the game's scripts, play/ and the tests call.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	// Rotations are only copied from one transform to another, so it holds nothing.
	public struct Quaternion
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			// Prints the clip's name and plays nothing, unlike Unity.
			Console.WriteLine ("AudioSource.PlayOneShot: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// A fixed 0.02 s times the time scale, so at 0.1 each frame counts as 0.002 s. Unity
		/// scales the measured frame time instead.
		/// </summary>
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }

		public static int frameCount { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key)
		{
			return prefs.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static bool HasKey (string key)
		{
			return prefs.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public class AsyncOperation
	{
		public bool allowSceneActivation;

		public float progress { get; internal set; }

		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel (string name)
		{
			SceneManager.LoadScene (name);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			Engine.asyncScene = Engine.IndexOf (name);
			return Engine.async = new AsyncOperation ();
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application.OpenURL: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			Environment.Exit (0);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
