/*
 * Marks a level's goal and reports the finish to GameManager. On Awake it shows the objective menu
 * with time slowed, then hides it after a delay. A trigger entry by an object with the configured
 * Tag switches from the car camera to the destination camera, freezes that object's rigidbody
 * after 1s and calls levelComplete after 7s. A solid collision with the Tag calls levelComplete at
 * once.
 */
using UnityEngine;

public class DestinationManager : MonoBehaviour {
	private GameManager mGameManager;
	private Rigidbody playerRigidbody;
	public GameObject carCamra;
	public GameObject DestinationCamra;
	public string Tag;
	public GameObject objectiveMenu;
	// Use this for initialization
	void Awake()
	{
		DestinationCamra.SetActive (false);
		showObjectives ();
	}
	void Start () {
		mGameManager = FindObjectOfType<GameManager>();
	}
	
	public void showObjectives()
	{
		Time.timeScale = 0.1f;
		objectiveMenu.SetActive(true);
		// Invoke counts scaled time, so at timeScale 0.1 this 0.7s delay lasts about 7 real
		// seconds before readForGame hides the menu.
		Invoke ("readForGame", 0.7f);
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
	}
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag (Tag)) 
		{
			mGameManager.levelComplete ();
		}
		else
		{
			return;
		}
	}
	
	void gameComplete()
	{
		mGameManager.levelComplete ();
	}
	
	void showFireWorks()
	{
		DestinationCamra.SetActive (true);
		carCamra.SetActive (false);
	}
	
	void stopTheTruck()
	{
		playerRigidbody.isKinematic = true;
	}
	void OnTriggerEnter(Collider col)
	{
		
		if (col.gameObject.CompareTag (Tag)) 
		{
			showFireWorks ();
			// stopTheTruck uses the rigidbody stored here, so it must only run through the Invoke
			// below.
			playerRigidbody = col.gameObject.transform.GetComponent<Rigidbody>();
			Invoke ("stopTheTruck",1f);
			Invoke ("gameComplete", 7f);
		}
		else
		{
			return;
		}
	}
}
