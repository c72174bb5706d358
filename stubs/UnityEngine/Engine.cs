// Stand-in for Unity's player loop, not part of Unity's API: play/ and the tests register the
// scenes and run the frames through it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances a fixed 0.02 s, unlike Unity, where frame time is measured.
		/// </summary>
		public const float frameTime = 0.02f;
		static readonly List<string> sceneNames = new List<string> ();
		static readonly List<Action> builders = new List<Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> doomed = new List<GameObject> ();
		internal static int loadedLevel = -1, pending = -1, asyncScene;
		internal static AsyncOperation async;
		static bool building;

		public static string sceneName { get; private set; }

		public static List<GameObject> Roots {
			get { return objects.Where (g => g.transform.parent == null).ToList (); }
		}

		// Scenes are numbered in the order they are added, as in the build settings.
		public static void AddScene (string name, Action build)
		{
			sceneNames.Add (name);
			builders.Add (build);
		}

		internal static int IndexOf (string name)
		{
			int index = sceneNames.FindIndex (n => string.Equals (n, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				throw new ArgumentException ("no scene named " + name);
			return index;
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / frameTime); i++)
				Frame ();
		}

		public static void Frame ()
		{
			Time.frameCount++;
			List<MonoBehaviour> behaviours = objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.gameObject.activeInHierarchy)
					b.Call ("Update");
			foreach (MonoBehaviour b in behaviours)
				b.Tick ();
			// Progress rises a fixed 0.05 per frame, reaching 0.9 after 18 frames, then waits for
			// allowSceneActivation. In Unity, progress follows the real load.
			if (async != null && async.progress < 0.9f)
				async.progress = Math.Min (0.9f, async.progress + 0.05f);
			else if (async != null && async.allowSceneActivation) {
				async.progress = 1;
				async.isDone = true;
				async = null;
				pending = asyncScene;
			}
			foreach (GameObject g in doomed)
				Remove (g);
			doomed.Clear ();
			if (pending >= 0)
				Load ();
		}

		static void Load ()
		{
			foreach (GameObject g in Roots.Where (g => !g.kept))
				Remove (g);
			int first = objects.Count;
			loadedLevel = pending;
			pending = -1;
			sceneName = sceneNames [loadedLevel];
			building = true;
			builders [loadedLevel] ();
			building = false;
			foreach (GameObject g in objects.Skip (first).ToList ())
				if (g.activeInHierarchy)
					Wake (g, false);
		}

		// Awake runs once on each behaviour of an object, once it is active outside a scene's build.
		internal static void Wake (GameObject g, bool children)
		{
			if (building)
				return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().Where (b => !b.awoken).ToList ()) {
				b.awoken = true;
				b.Call ("Awake");
			}
			for (int i = 0; children && i < g.transform.childCount; i++)
				if (g.transform.GetChild (i).gameObject.activeSelf)
					Wake (g.transform.GetChild (i).gameObject, true);
		}

		static void Remove (GameObject g)
		{
			g.transform.SetParent (null);
			objects.Remove (g);
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			while (g.transform.childCount > 0)
				Remove (g.transform.GetChild (0).gameObject);
		}
	}
}
