/*
 * Drives the game from the console in place of the player's touches. Main registers the scenes and
 * loads the splash, then reads commands until input ends or a line reads quit. After every line,
 * including blank or failing ones, it runs one engine frame, so a scene load or Destroy queued by
 * the command takes effect before the next line is read. Run picks the action by the first word:
 * show walks the active object tree with Show, call reaches a behaviour's public method through
 * Call, wait runs frames, and touch and hit send a trigger or collision message from the
 * Player-tagged object.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the splash, then reads one command a line, standing in for the
/// player's touches, and runs one frame after each.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		SceneManager.LoadScene ("splash");
		Engine.Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			try {
				// The line splits into at most three words, so the argument of call keeps its
				// spaces. A blank line gives no words, and only a frame runs.
				Run (line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries));
			} catch (Exception e) {
				// A bad command, such as wait with no number, or an exception thrown by the called
				// method prints its message, and the loop goes on.
				Console.WriteLine ("error: " + e.Message);
			}
			Engine.Frame ();
		}
	}

	static void Run (string[] words)
	{
		switch (words.Length == 0 ? "" : words [0]) {
		case "":
			break;
		case "show":
			Console.WriteLine ("scene " + Engine.sceneName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
			foreach (GameObject g in Engine.Roots)
				Show (g.transform, "  ");
			break;
		case "wait":
			Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			break;
		case "call":
			Call (words [1], words.Length > 2 ? words [2] : null);
			break;
		case "touch":
		case "hit":
			GameObject target = GameObject.Find (words [1]);
			GameObject player = GameObject.FindWithTag ("Player");
			if (target == null || player == null)
				Console.WriteLine ("no active object " + words [1] + ", or no player's vehicle, in this scene");
			else if (words [0] == "touch")
				target.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
			else
				target.SendMessage ("OnCollisionEnter", new Collision { gameObject = player });
			break;
		default:
			Console.WriteLine ("unknown command " + words [0] + "; try show, call, wait, touch, hit or quit");
			break;
		}
	}

	// What a button or scene event bound to that public method does.
	static void Call (string target, string argument)
	{
		string[] parts = target.Split ('.');
		Type type = typeof(GameManager).Assembly.GetType (parts [0]);
		Component component = type == null ? null : UnityEngine.Object.FindObjectOfType (type) as Component;
		// Only the Type.Method form is accepted; a target with no dot or with two dots finds no
		// method.
		MethodInfo method = type == null || parts.Length != 2 ? null : type.GetMethod (parts [1]);
		if (component == null)
			Console.WriteLine ("no active " + parts [0] + " in this scene");
		else if (method == null)
			Console.WriteLine ("no public method " + target);
		else {
			ParameterInfo[] parameters = method.GetParameters ();
			// The argument text fills the first parameter, converted with invariant culture: "call
			// LevelLockManager.startLevel 3" passes the int 3.
			method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null :
				new[] { Convert.ChangeType (argument, parameters [0].ParameterType, CultureInfo.InvariantCulture) }, null);
		}
	}

	static void Show (Transform t, string indent)
	{
		GameObject g = t.gameObject;
		if (!g.activeSelf)
			return;
		string line = indent + g.name;
		Text text = g.GetComponent<Text> ();
		Slider slider = g.GetComponent<Slider> ();
		Button button = g.GetComponent<Button> ();
		if (text != null)
			line += " \"" + text.text + "\"";
		if (slider != null)
			line += " slider " + slider.value;
		if (button != null && !button.interactable)
			line += " (not interactable)";
		Vector3 p = t.position;
		if (p.x != 0 || p.y != 0 || p.z != 0)
			line += " at (" + p.x + ", " + p.y + ", " + p.z + ")";
		Console.WriteLine (line);
		for (int i = 0; i < t.childCount; i++)
			Show (t.GetChild (i), indent + "  ");
	}
}
