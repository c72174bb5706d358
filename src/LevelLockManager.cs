/*
 * Builds the level select screen from PlayerPrefs. Awake reads the nine unlock flags and ten star
 * counts that GameManager writes. Start copies the flags into levelLocks, then locks or opens the
 * matching buttons and lights each level's stars. startLevel stores the chosen index in the static
 * PlayerPositionManager.currentLevel before loading the "loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockManager : MonoBehaviour {


	public GameObject [] OnStarsLevelOne;
	public GameObject [] OnStarsLevelTwo;
	public GameObject [] OnStarsLevelThree;
	public GameObject [] OnStarsLevelFour;
	public GameObject [] OnStarsLevelFive;
	public GameObject [] OnStarsLevelSix;
	public GameObject [] OnStarsLevelSeven;
	public GameObject [] OnStarsLevelEight;
	public GameObject [] OnStarsLevelNine;
	public GameObject [] OnStarsLevelTen;

	int levelOneStars;
	int levelTwoStars;
	int levelThreeStars;
	int levelFourStars;
	int levelFiveStars;
	int levelSixStars;
	int levelSevenStars;
	int levelEightStars;
	int levelNineStars;
	int levelTenStars;




	int levelTwo;
	int levelThree;
	int levelFour;
	int levelFive;
	int levelSix;
	int levelSeven;
	int levelEight;
	int levelNine;
	int levelTen;

	public GameObject[] buttons;
	/// <summary>
	/// Entry i is the flag for level i+2 and drives buttons[i]; level one has no entry and is never
	/// locked here.
	/// </summary>
	int [] levelLocks = new int[9];
	// Use this for initialization
	void Awake()
	{
		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		// "levelThere" is the key GameManager.unlockLevels writes for this level.
		levelThree = PlayerPrefs.GetInt ("levelThere");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");

		gettingStarValues ();
	}
	void Start () 
	{
		// Awake runs before Start, so the flags are already loaded when they are copied here.
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThree;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;
		lockUnlock ();
		allLevelStars ();
	}

	void lockUnlock()
	{
		for (int i = 0; i < levelLocks.Length; i++) {
			int number = levelLocks [i];

			// A missing key reads as 0, which disables the button; any other value destroys the
			// button's child at index 1, so each button needs at least two children. Example:
			// levelFour set to 1 destroys buttons[2]'s second child.
			if (number == 0) {
				buttons [i].transform.GetComponent<Button> ().interactable = false;
			} else {
				Destroy (buttons [i].transform.GetChild (1).gameObject);
			}
		}
	}

	public void startLevel(int levelNumber)
	{
		// GameManager, PlayerPositionManager and TimeManager read this static index in the next
		// scenes.
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
		ADManager._instance.ShowInsertDelay(0.3f);
	}

	public void backToMain()
	{
		Application.LoadLevel ("startMenu");
	}

	void gettingStarValues()
	{
		levelOneStars = PlayerPrefs.GetInt ("levelOneStars");
		levelTwoStars = PlayerPrefs.GetInt ("levelTwoStars");
		levelThreeStars = PlayerPrefs.GetInt ("levelThreeStars");
		levelFourStars = PlayerPrefs.GetInt ("levelFourStars");
		levelFiveStars = PlayerPrefs.GetInt ("levelFiveStars");
		levelSixStars = PlayerPrefs.GetInt ("levelSixStars");
		levelSevenStars = PlayerPrefs.GetInt ("levelSevenStars");
		levelEightStars = PlayerPrefs.GetInt ("levelEightStars");
		levelNineStars = PlayerPrefs.GetInt ("levelNineStars");
		levelTenStars = PlayerPrefs.GetInt ("levelTenStars");
	}

	void allLevelStars()
	{
		starRecieved (OnStarsLevelOne, levelOneStars);
		starRecieved (OnStarsLevelTwo, levelTwoStars);
		starRecieved (OnStarsLevelThree, levelThreeStars);
		starRecieved (OnStarsLevelFour, levelFourStars);
		starRecieved (OnStarsLevelFive, levelFiveStars);
		starRecieved (OnStarsLevelSix, levelSixStars);
		starRecieved (OnStarsLevelSeven,levelSevenStars);
		starRecieved (OnStarsLevelEight, levelEightStars);
		starRecieved (OnStarsLevelNine, levelNineStars);
		starRecieved (OnStarsLevelTen,levelTenStars);
	}

	/// <summary>
	/// Lights the first number stars; an unplayed level reads 0 and lights none, and the array must
	/// hold as many entries as the saved count, up to 3.
	/// </summary>
	public void starRecieved(GameObject[] OnStarsArray,int number)
	{
		for (int i = 0; i < number; i++) {
			OnStarsArray [i].SetActive (true);
		
		}
	}


	public void backToShop()
	{
		Application.LoadLevel ("WeaponsShop");
		ADManager._instance.ShowInsertDelay(0.3f);
	}
}
