/*
 * Plays the gameplay scene level by level through the engine's frames and checks what the player
 * sees and keeps: stars, time running out, each level's start, pausing, the finish zone, pay,
 * unlocks and the truck's suspension. Play sets the static current level before loading, then
 * starts the timer. Engine.Run steps whole 0.02 s frames, each counting 0.02 s times the time
 * scale in force.
 */
using System.Linq;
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
			// The 75 s run leaves 15 s, at or under 20 s, which earns one star. Each pass builds a
			// fresh scene, and only the saved stars are compared.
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
		System.IO.StringWriter output = Output ();
		// 95 s runs 5 s past level one's 90 s, yet the captured output must show exactly one
		// interstitial, not one for every later frame.
		Engine.Run (95);
		Assert.True (game.timesUp.activeSelf);
		Assert.Equal ("Time's UP", game.mTimeManager.timeText.text);
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output.ToString (), "interstitial"));
	}

	[Fact]
	public void LevelStartsWithItsObjectiveItemsAndStartPoint ()
	{
		PlayerPositionManager.currentLevel = 3;
		Load ("gameplay");
		GameManager game = Object.FindObjectOfType<GameManager> ();
		PlayerPositionManager positions = game.mPlayerPosManager;
		Assert.Equal (game.mCymeVo.levelObjectives [3], game.objText.text);
		// Filtering on item uses Object's bool conversion, so destroyed items drop out and only
		// level index 3's set should remain.
		Assert.Equal (new[] { "LevelItems3" }, positions.levelItems.Where (item => item).Select (item => item.name));
		Assert.True (!positions.Girl.activeSelf && !positions.Boy.activeSelf);
		Assert.True (positions.boatToManBtn.activeSelf && positions.SharkCounterText.activeSelf);
		Assert.True (positions.blockOut.activeSelf);
		Engine.Run (2);
		Assert.False (positions.blockOut.activeSelf);
		// The kept truck, now the holder's child 0, is expected at start point 3's world position,
		// (30, 0, 20).
		Assert.Equal (positions.playerPositions [3].transform.position, positions.playerHolder.transform.GetChild (0).position);
		game.readForGame ();
		Assert.False (game.objectiveMenu.activeSelf);
		Assert.False (TimeManager.isTimerPaused);
	}

	[Fact]
	public void TimerCountsDownTheLevelsTime ()
	{
		GameManager game = Play (3);
		Engine.Run (10);
		// Level index 3 lasts 120 s in the level table; 10 s later, 110 s left shows as 00:01:50.
		Assert.Equal ("00:01:50", game.mTimeManager.timeText.text);
	}

	[Fact]
	public void PauseSlowsTheGameAndStopsTheTimerUntilResumed ()
	{
		GameManager game = Play (0);
		game.pauseGame ();
		Assert.True (game.pauseMenu.activeSelf);
		Assert.Equal (0.1f, Time.timeScale);
		Assert.True (TimeManager.isTimerPaused);
		game.resumeGame ();
		Assert.False (game.pauseMenu.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (TimeManager.isTimerPaused);
	}

	[Fact]
	public void FinishZoneCompletesTheLevelForThePlayerOnly ()
	{
		GameManager game = Play (0);
		GameObject finish = GameObject.Find ("Finish");
		DestinationManager destination = finish.GetComponent<DestinationManager> ();
		GameObject truck = GameObject.FindWithTag ("Player");
		GameObject rock = new GameObject ("Rock");
		finish.SendMessage ("OnTriggerEnter", rock.AddComponent<Collider> ());
		finish.SendMessage ("OnCollisionEnter", new Collision { gameObject = rock });
		Assert.True (!destination.DestinationCamra.activeSelf && destination.carCamra.activeSelf);
		finish.SendMessage ("OnTriggerEnter", truck.GetComponent<Collider> ());
		Assert.True (destination.DestinationCamra.activeSelf && !destination.carCamra.activeSelf);
		Assert.False (truck.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (1);
		Assert.True (truck.GetComponent<Rigidbody> ().isKinematic);
		// At 1 + 5.9 = 6.9 s after the trigger, the complete menu must still be hidden; at 7.0 s
		// it must be shown.
		Engine.Run (5.9f);
		Assert.False (game.levelCompleteMenu.activeSelf);
		Engine.Run (0.1f);
		Assert.True (game.levelCompleteMenu.activeSelf);

		game = Play (0);
		GameObject.Find ("Finish").SendMessage ("OnCollisionEnter", new Collision { gameObject = GameObject.FindWithTag ("Player") });
		Assert.True (game.levelCompleteMenu.activeSelf);
	}

	[Fact]
	public void LevelCompletePaysSavesStarsAndUnlocksTheNextLevel ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("playerCash", 500);
		GameManager game = Play (8);
		// No finish comes before the Finish's own 0.7 s objective delay, which starts the timer.
		Engine.Run (1);
		game.levelComplete ();
		// The saved 500 plus the level's pay of 10000. Level index 8 is level nine, so its stars
		// are saved and levelTen is unlocked.
		Assert.Equal (10500, PlayerPrefs.GetInt ("playerCash"));
		Assert.Equal ("获得金钱10000", game.cashEarn.text);
		Assert.Equal (3, PlayerPrefs.GetInt ("levelNineStars"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelTen"));
		// The level's time would run out in 850 s at the complete menu's time scale of 0.2.
		Engine.Run (900);
		Assert.False (game.timesUp.activeSelf);
	}

	[Fact]
	public void NextLevelGoesOnToVehicleSelectionForTheNextLevel ()
	{
		GameManager game = Play (0);
		game.levelComplete ();
		game.nextLevel ();
		Engine.Frame ();
		Assert.Equal (1, PlayerPositionManager.currentLevel);
		Assert.Equal ("levelSelection", Engine.sceneName);
	}

	[Fact]
	public void TruckBodyRidesAboveItsWheel ()
	{
		Play (0);
		Transform truck = GameObject.FindWithTag ("Player").transform;
		Engine.Frame ();
		// The wheel sits at local y 0.5, so after one frame the body is expected at 0.82.
		Assert.Equal (truck.GetChild (0).localPosition.y + 0.32f, truck.GetChild (1).localPosition.y);
	}
}
