using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state (PlayerPrefs, Time.timeScale, GameManager.PLAYER_CASH and more).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Loads play/'s scenes, as play/ does, for the tests; the splash's ADManager stays for them all.
/// </summary>
public abstract class PlayTest
{
	static PlayTest ()
	{
		Scenes.Register ();
		Load ("splash");
	}

	// Loads the scene at the end of one frame, then runs the frame in which its Start methods run.
	protected static void Load (string scene)
	{
		SceneManager.LoadScene (scene);
		Engine.Frame ();
		Engine.Frame ();
	}

	// Lets the ads already asked for show, then records what is printed, such as the ads asked for.
	protected static StringWriter Output ()
	{
		Engine.Run (0.5f);
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		return output;
	}
}
