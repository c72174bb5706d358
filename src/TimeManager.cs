using UnityEngine;
using UnityEngine.UI;
using System;

public class TimeManager : MonoBehaviour {
	public CymeVoStudio mCymeVo;
	/// <summary>
	/// Static and true by default so the clock stays stopped until the objective panel is
	/// dismissed.
	/// </summary>
	public static bool isTimerPaused = true;
	public GameManager mGameManager;
	public static float maxTime=120;
	public Text timeText;
	// Use this for initialization
	void Awake () 
	{
		
		// Static maxTime is reset from the level table each scene; it is the time remaining,
		// counted down in place.
		maxTime = mCymeVo.levelTimes [PlayerPositionManager.currentLevel];
	}
	void Start () 
	{
		
	}

	public void updatePlayerCash(int cashEarnd)
	{
		GameManager.PLAYER_CASH += cashEarnd;
		PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
	}

	public void setPlayerCash()
	{
		PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
	}
	// Update is called once per frame
	void Update () 
	{
		if (!isTimerPaused) 
		{
			
			maxTime -= Time.deltaTime;
			timeText.text = timeFormater (maxTime);
			if (maxTime<=0f) 
			{
				// The timer stops once time hits zero, so timesUpNow runs once.
				isTimerPaused = true;
				mGameManager.timesUpNow ();
				timeText.text = "Time's UP";
			}
		}
	}

	public int givingStars()
	{
		int numberOfStars = 0;
		// The halves are of the level's full time.
		float levelTime = mCymeVo.levelTimes [PlayerPositionManager.currentLevel];
		if (maxTime > levelTime / 2) 
		{
			numberOfStars = 3;
		} 
		else if (maxTime <= levelTime / 2 && maxTime > 20f) 
		{
			numberOfStars = 2;
		} 
		else 
		{
			numberOfStars = 1;
		}
		return numberOfStars;
	}
	private  string timeFormater(float time)
	{
		System.TimeSpan timer = TimeSpan.FromSeconds (time);
		return string.Format ("{0:D2}:{1:D2}:{2:D2}",timer.Hours,timer.Minutes,timer.Seconds);
	}
}
