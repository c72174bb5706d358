/*
 * Sets up the chosen level in the scene. Start keeps only the level item for the static
 * currentLevel and toggles the characters, button and counter to match. After 0.2s it moves the
 * player to that level's spawn point and removes the blockOut cover.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {
	
	public GameManager mGameManager;
	public GameObject[] playerPositions;
	public GameObject[] levelItems;
	public GameObject playerHolder;
	public GameObject Girl;
	public GameObject Boy;
	public GameObject blockOut;
	public GameObject boatToManBtn;
	public GameObject SharkCounterText;
	public static int currentLevel = 0;
	// Use this for initialization
	void Awake()
	{
		blockOut.SetActive (true);
	}
	void Start () 
	{
		showHideLevelItems (currentLevel);
		// blockOut stays active until playerPosition runs after this delay.
		Invoke ("playerPosition", 0.2f);
	}
	void playerPosition()
	{
		setPlayerPosition(currentLevel);
		blockOut.SetActive (false);
	}

	void showHideLevelItems(int num)
	{
		for (int i = 0; i < levelItems.Length; i++) {
			
			if (i == num) {
				// Level 0 shows Girl and Boy and hides the button and counter; every other level
				// does the reverse.
				if (i == 0) {
				
					Girl.SetActive (true);
					Boy.SetActive (true);

					boatToManBtn.SetActive (false);
					SharkCounterText.SetActive (false);
				} else {
					Girl.SetActive (false);
					Boy.SetActive (false);
		
					boatToManBtn.SetActive (true);
					SharkCounterText.SetActive (true);
				}

				levelItems[i].SetActive (true);
			} 
			else 
			{
				// Items for other levels are destroyed, not hidden, so they cannot be shown again
				// in this scene.
				Destroy (levelItems[i]);
			}

		}
	}

	void setPlayerPosition(int num)
	{
		for (int i = 0; i < playerPositions.Length; i++) {

			if (i == num) {
				// Only the first child of playerHolder is moved and turned to the spawn's pose;
				// the other spawn markers are deactivated.
				playerHolder.transform.GetChild (0).gameObject.transform.position = playerPositions [i].transform.position;
				playerHolder.transform.GetChild (0).gameObject.transform.rotation = playerPositions [i].transform.rotation;
			} 
			else 
			{
				playerPositions[i].SetActive (false);
			}
		}
	}

}
