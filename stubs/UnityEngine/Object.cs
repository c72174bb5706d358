// Stand-in for Unity's object model (UnityEngine), not Unity itself: objects, components,
// behaviours and transforms with only the members the game's scripts, play/ and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			// Destroy accepts only a GameObject here; passing a component makes the cast throw,
			// whereas Unity removes just that component.
			Engine.doomed.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return (T)FindObjectOfType (typeof(T));
		}

		public static Object FindObjectOfType (System.Type type)
		{
			return Engine.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal int frame;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine> ();

		// Calls a message such as Awake or OnTriggerEnter, private ones too, where this class has it.
		internal void Call (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
		}

		public void Invoke (string methodName, float time)
		{
			StartCoroutine (Delay (methodName, time));
		}

		IEnumerator Delay (string methodName, float time)
		{
			// Runs on the frame nearest its time, since steps of 0.02 s seldom add up exactly in floats.
			while ((time -= Time.deltaTime) > Time.deltaTime / 2)
				yield return null;
			Call (methodName);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, frame = Time.frameCount };
			if (routine.MoveNext ())
				coroutines.Add (c);
			return c;
		}

		// Resumes each coroutine started before this frame whose wait is over.
		internal void Tick ()
		{
			foreach (Coroutine c in coroutines.ToList ()) {
				AsyncOperation op = c.routine.Current as AsyncOperation;
				// Only an AsyncOperation holds a coroutine past the next frame. Unity also honours
				// other yield instructions, such as WaitForSeconds.
				if (c.frame < Time.frameCount && (op == null || op.isDone) && !c.routine.MoveNext ())
					coroutines.Remove (c);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			if (activeInHierarchy)
				Engine.Wake (this, true);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public void SendMessage (string methodName, object value)
		{
			// A message that no behaviour has is ignored silently here; Unity logs an error by
			// default.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				b.Call (methodName, value);
		}

		public static GameObject Find (string name)
		{
			// Matches the name only, whereas Unity's Find also accepts a path such as
			// Parent/Child.
			return Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (g => g.CompareTag (tag) && g.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent { get; private set; }

		public Vector3 position {
			// Adds the parents' offsets only; Unity's position also applies the parents' rotation
			// and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void SetParent (Transform p)
		{
			if (parent != null)
				parent.children.Remove (this);
			parent = p;
			if (p != null)
				p.children.Add (this);
		}
	}
}
