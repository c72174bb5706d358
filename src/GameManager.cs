/*
 * Runs the in-level UI and progress. Awake hides every panel and fills the objective text for the
 * static PlayerPositionManager.currentLevel. Start loads the saved cash and shows the objectives.
 * Pausing, time-up, failure and objective screens slow time and set TimeManager's static pause
 * flag. On levelComplete, one pass adds cash, asks TimeManager for stars from the time left, shows
 * and saves them, and unlocks the next level in PlayerPrefs, which LevelLockManager reads back.
 * Most actions also request an ad through ADManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class GameManager : MonoBehaviour {
	//A general game manage to handle the display of panels and access to other game functions.
	public CymeVoStudio mCymeVo;
	public AudioSource mAudioSource;
	public AudioClip bgMusic;
	public AudioClip levelCompleteSound;
	/// <summary>
	/// Set only in levelComplete from TimeManager.givingStars, then read by showOnStars and
	/// savingStarsToPrefs, so it must be assigned before those two run.
	/// </summary>
	private int starsRecieved;
	public GameObject[] onStars;
	public TimeManager mTimeManager; 
	private bool isPlayerReached;
	public PlayerPositionManager mPlayerPosManager;
	public Text cashEarn;
	/// <summary>
	/// Static and shared with TimeManager, which also adds to it and saves it; Start reloads it
	/// from the "playerCash" key each scene.
	/// </summary>
	public static int PLAYER_CASH;
	//menus holder
	public GameObject pauseMenu;
	public GameObject levelFailedMenu;
	public GameObject levelCompleteMenu;
	public GameObject timesUp;
	public GameObject objectiveMenu;
	public Text objText;
	public static int isBannerCalled = 0;

	// Use this for initialization
	void Awake()
	{
		Time.timeScale = 1f;
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive (false);
		levelCompleteMenu.SetActive (false);
		objectiveMenu.SetActive (false);
		timesUp.SetActive (false);
		isPlayerReached = false;
		// Level indexes outside 0–9 match no case and leave objText as it is.
		objectiveSetter (PlayerPositionManager.currentLevel);
	}
	void Start () 
	{
		PLAYER_CASH = PlayerPrefs.GetInt ("playerCash");
		hideOnStars ();
		showObjectives ();
	}

	public void showObjectives()
	{
		// Time is slowed to a tenth rather than stopped, so physics and Invoke delays still
		// advance; only TimeManager's countdown fully halts, through isTimerPaused.
		Time.timeScale = 0.1f;
		objectiveMenu.SetActive(true);
		TimeManager.isTimerPaused = true;
	}

	public void readForGame()
	{
		Time.timeScale = 1f;
		hideObjective ();
	}
	
	public void hideObjective()
	{
		objectiveMenu.SetActive(false);
		Time.timeScale = 1f;
		TimeManager.isTimerPaused = false;
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void pauseGame()
	{
		
		pauseMenu.SetActive (true);
		Time.timeScale = 0.1f;
		TimeManager.isTimerPaused = true;
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void resumeGame()
	{
		pauseMenu.SetActive (false);
		Time.timeScale = 1f;
		TimeManager.isTimerPaused = false;
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void restartGame()
	{
		SceneManager.LoadScene ("WeaponsShop");
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void timesUpNow()
	{
		timesUp.SetActive (true);
		// TimeManager already sets isTimerPaused before calling this, so it is not set here.
		Time.timeScale = 0.1f;
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void levelFailed()
	{
		levelFailedMenu.SetActive (true);
		Time.timeScale = 0.1f;
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void oppnentWon()
	{
		// isPlayerReached is set only by levelComplete, so the slowdown applies only if the player
		// has not finished first.
		if (!isPlayerReached) {
			Time.timeScale = 0.3f;
		}
	}
	public void levelComplete()
	{
		
		levelCompleteMenu.SetActive (true);	
		// The order matters: stars come from TimeManager's remaining maxTime, and
		// savingStarsToPrefs stores starsRecieved, so givingStars must run first. Example: a 120s
		// level finished with 70s left gives 3 stars, which shows onStars[0..2] and, for level 0,
		// saves 3 under "levelOneStars".
		cashEarned (PlayerPositionManager.currentLevel);
		isPlayerReached = true;
		starsRecieved = mTimeManager.givingStars ();
		showOnStars (starsRecieved);
		savingStarsToPrefs (PlayerPositionManager.currentLevel);
		unlockLevels (PlayerPositionManager.currentLevel);
		Time.timeScale = 0.2f;
		TimeManager.isTimerPaused = true;
		ADManager._instance.ShowInsertDelay(0.3f);

	}

	public void playLevelCompleteSounds()
	{
		mAudioSource.PlayOneShot (levelCompleteSound);
	}

	void showOnStars(int number)
	{
		// givingStars returns 1 to 3, so onStars needs at least three entries.
		for (int i = 0; i < number; i++) {
			onStars [i].SetActive (true);
		}
	}
	void hideOnStars()
	{
		for (int i = 0; i < onStars.Length; i++) {
			
			onStars [i].SetActive (false);
		}
	}
	/// <summary>
	/// Maps level index 0–9 to the star key that LevelLockManager reads; any other index saves
	/// nothing.
	/// </summary>
	void savingStarsToPrefs(int number)
	{
		switch (number) {
			
		case 0:
			PlayerPrefs.SetInt ("levelOneStars", starsRecieved);
			break;
		case 1:
			PlayerPrefs.SetInt ("levelTwoStars", starsRecieved);
			break;
		case 2:
			PlayerPrefs.SetInt ("levelThreeStars", starsRecieved);
			break;
		case 3:
			PlayerPrefs.SetInt ("levelFourStars", starsRecieved);
			break;
		case 4:
			PlayerPrefs.SetInt ("levelFiveStars", starsRecieved);
			break;
		case 5:
			PlayerPrefs.SetInt ("levelSixStars", starsRecieved);
			break;
		case 6:
			PlayerPrefs.SetInt ("levelSevenStars", starsRecieved);
			break;
		case 7:
			PlayerPrefs.SetInt ("levelEightStars", starsRecieved);
			break;
		case 8:
			PlayerPrefs.SetInt ("levelNineStars", starsRecieved);
			break;
		case 9:
			PlayerPrefs.SetInt ("levelTenStars", starsRecieved);
			break;

		}
	}
	void objectiveSetter(int number)
	{
		switch (number) {
		case 0: 
			objText.text = mCymeVo.levelObjectives [0];
			break;
		case 1: 
			objText.text = mCymeVo.levelObjectives [1];
			break;
		case 2: 
			objText.text = mCymeVo.levelObjectives [2];
			break;
		case 3: 
			objText.text = mCymeVo.levelObjectives [3];
			break;
		case 4: 
			objText.text = mCymeVo.levelObjectives [4];
			break;
		case 5: 
			objText.text = mCymeVo.levelObjectives [5];
			break;
		case 6: 
			objText.text = mCymeVo.levelObjectives [6];
			break;
		case 7: 
			objText.text = mCymeVo.levelObjectives [7];
			break;
		case 8: 
			objText.text = mCymeVo.levelObjectives [8];
			break;
		case 9: 
			objText.text = mCymeVo.levelObjectives [9];
			break;
		}

	}
	/// <summary>
	/// Writes the flag for the level after the given one; index 9 has no case, so finishing the
	/// last level unlocks nothing. Index 1 writes "levelThere", the same key LevelLockManager reads
	/// for level three.
	/// </summary>
	void unlockLevels(int number)
	{
		switch (number) {
			
		case 0:
			PlayerPrefs.SetInt ("levelTwo", 1);
			break;
		case 1:
			PlayerPrefs.SetInt ("levelThere", 1);
			break;
		case 2:
			PlayerPrefs.SetInt ("levelFour", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("levelFive", 1);
			break;
		case 4:
			PlayerPrefs.SetInt ("levelSix", 1);
			break;
		case 5:
			PlayerPrefs.SetInt ("levelSeven", 1);
			break;
		case 6:
			PlayerPrefs.SetInt ("levelEight", 1);
			break;
		case 7:
			PlayerPrefs.SetInt ("levelNine", 1);
			break;
		case 8:
			PlayerPrefs.SetInt ("levelTen", 1);
			break;
		}
	}

	/// <summary>
	/// The reward rises 1000 per level up to index 7, then 10000 and 12000, and is saved at once.
	/// Example: with 500 cash, finishing index 2 gives 3500.
	/// </summary>
	void cashEarned(int number)
	{
		switch (number) {	
		case 0:
			cashEarn.text = "获得金钱"+1000;
			PLAYER_CASH += 1000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			Debug.Log ("PLAYER_CASH : "+PLAYER_CASH);
			break;
		case 1:
			cashEarn.text = "获得金钱 "+2000;
			PLAYER_CASH += 2000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 2:
			cashEarn.text = "获得金钱 "+3000;
			PLAYER_CASH += 3000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 3:
			cashEarn.text = "获得金钱 "+4000;
			PLAYER_CASH += 4000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 4:
			cashEarn.text = "获得金钱 "+5000;
			PLAYER_CASH += 5000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 5:
			cashEarn.text = "获得金钱 "+6000;
			PLAYER_CASH += 6000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 6:
			cashEarn.text = "获得金钱 "+7000;
			PLAYER_CASH += 7000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 7:
			cashEarn.text = "获得金钱"+8000;
			PLAYER_CASH += 8000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 8:
			cashEarn.text = "获得金钱"+10000;
			PLAYER_CASH += 10000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		case 9:
			cashEarn.text = "获得金钱"+12000;
			PLAYER_CASH += 12000;
			PlayerPrefs.SetInt ("playerCash", PLAYER_CASH);
			break;
		}	
	}

	public void nextLevel()
	{
		// Saves the cash again and writes the same unlock flag levelComplete already set. The
		// increment of currentLevel is replaced whenever LevelLockManager.startLevel sets a new
		// level.
		mTimeManager.setPlayerCash();
		levelCompleteMenu.SetActive (false);
		Time.timeScale = 1f;
		unlockLevels (PlayerPositionManager.currentLevel);
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("levelSelection");
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void backToMain()
	{
		Application.LoadLevel ("startMenu");
	}
}
