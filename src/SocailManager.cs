/*
 * Handles the main menu buttons. Start applies the saved sound setting to AudioListener.volume,
 * defaulting to on, and makes sure a "playerCash" key exists. SoundOn and SoundOff swap which
 * button is visible and save 1 or 0, which Start reads on the next load. Other buttons open a
 * link, load a named scene or quit.
 */
using UnityEngine;

public class SocailManager : MonoBehaviour
{
		public GameObject SoundOnBtn;
		public GameObject SoundOffBtn;

		void Start ()
		{
				// Sound starts on until the player turns it off; a saved choice is kept.
				if (!PlayerPrefs.HasKey ("SoundControll")) {
						PlayerPrefs.SetInt ("SoundControll", 1);
				}
				if (PlayerPrefs.GetInt ("SoundControll") == 0) {
						AudioListener.volume = 0;
				} else {
						AudioListener.volume = 1;
			
				}
				// Creates the cash key with 0 when absent, so later reads of "playerCash" find a
				// stored value.
				if (PlayerPrefs.HasKey ("playerCash")) {

				} else {
						PlayerPrefs.SetInt ("playerCash", 0);
				}


				Time.timeScale = 1;

		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void SoundOn ()
		{
				// The On button hides itself and shows the Off button, so only one of the pair is
				// visible.
				SoundOnBtn.SetActive (false);
				SoundOffBtn.SetActive (true);
				PlayerPrefs.SetInt ("SoundControll", 1);
				AudioListener.volume = 1;
		}

		public void SoundOff ()
		{
				SoundOffBtn.SetActive (false);
				SoundOnBtn.SetActive (true);

				PlayerPrefs.SetInt ("SoundControll", 0);
				AudioListener.volume = 0;
		}

		public void openThisLink (string link)
		{
				Application.OpenURL (link);
		}

		public void gotoLevel (string levelName)
		{
				Application.LoadLevel (levelName);

				ADManager._instance.ShowInsertDelay (0.3f);


		}

		public void getUserName ()
		{

				// Stores an empty string under "playerName".
				PlayerPrefs.SetString ("playerName", string.Empty);

		}

		public void quitGame ()
		{

				Application.Quit ();

		}
}
