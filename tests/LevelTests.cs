using UnityEngine;
using Xunit;

public class LevelTests : PlayTest
{
	// Loads level `level` and starts its timer, as the objective panel's button does.
	static GameManager Play (int level)
	{
		PlayerPositionManager.currentLevel = level;
		Load ("gameplay");
		GameManager game = Object.FindObjectOfType<GameManager> ();
		game.readForGame ();
		return game;
	}

	[Fact]
	public void StarsFollowTheShareOfTheLevelsTimeLeft ()
	{
		// Level 1 lasts 90 s: 80 s left is more than half, 40 s is half or less but over 20 s.
		foreach (int[] played in new[] { new[] { 10, 3 }, new[] { 50, 2 }, new[] { 75, 1 } }) {
			GameManager game = Play (0);
			Engine.Run (played [0]);
			game.levelComplete ();
			Assert.Equal (played [1], PlayerPrefs.GetInt ("levelOneStars"));
		}
	}

	[Fact]
	public void TimeRunningOutShowsTimesUpOnceWithOneInterstitial ()
	{
		GameManager game = Play (0);
		Engine.Run (1);
		System.IO.StringWriter output = Output ();
		Engine.Run (95);
		Assert.True (game.timesUp.activeSelf);
		Assert.Equal ("Time's UP", game.mTimeManager.timeText.text);
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output.ToString (), "interstitial"));
	}
}
