/*
 * Loads LevelName in the background, mirrors its progress on the slider and allows the scene to
 * switch once progress passes 0.8.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour {
	public Text loadingText;
	public string LevelName;
	public Slider loadingSlider;
	private AsyncOperation asyncOper;
	private float num = 0;
	// Use this for initialization
	void Start () 
	{
		startLoading ();
	}

	public void startLoading()
	{
		StartCoroutine(load());
	}

	IEnumerator load()
	{
		// The coroutine runs up to its first yield inside Start, so asyncOper is set before the
		// first Update reads it.
		asyncOper = Application.LoadLevelAsync (LevelName);
		asyncOper.allowSceneActivation = false;
		yield return  asyncOper;
	}

	void AlmostReady()
	{
		loadingText.text = "Almost Ready";
	}

	public void ActivateScene()
	{
		asyncOper.allowSceneActivation = true;
	}

	void Update()
	{
		loadingSlider.value = asyncOper.progress;
		// With activation held back, progress stops at 0.9, so this threshold can still be
		// reached.
		if (asyncOper.progress > 0.8f) {
			ActivateScene ();
		}

	}
}
