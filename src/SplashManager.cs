using UnityEngine;
using UnityEngine.SceneManagement;
public class SplashManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Invoke runs on scaled time, so the splash lasts four seconds only at time scale 1.
		Invoke ("startGame", 4f);
	}
	
	void startGame () 
	{
		SceneManager.LoadScene("startMenu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
