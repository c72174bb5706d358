/*
 * Keeps one ad manager across scene loads, reachable through the static _instance, and passes ad
 * requests to AdNetwork. ShowInsertDelay shows an interstitial after the given delay in game time.
 * showVideo stores its two callbacks for AdNetwork to answer through the ADCallback methods.
 */
using UnityEngine;
using System;

public class ADManager : MonoBehaviour, ADCallback {
	public static ADManager _instance;
	private Action videoComplete;
	private Action videoFailed;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShowInsertDelay(float delay)
	{
		Invoke ("showInsert", delay);
	}

	void showInsert()
	{
		AdNetwork.ShowInterstitial ();
	}

	public void showVideo(Action onComplete, Action onFailed)
	{
		videoComplete = onComplete;
		videoFailed = onFailed;
		AdNetwork.ShowRewardedVideo (this);
	}

	public void onVideoComplete (int i)
	{
		videoComplete ();
	}

	public void onVideoFailed (int i)
	{
		if (videoFailed != null) {
			videoFailed ();
		}
	}

	public void onVideoClose (int i)
	{
	}

	public void onVideoShow (int i)
	{
	}
}
