// Stand-in for the ad network's SDK: it shows no ads, prints each one it is asked for and
// answers a rewarded video as watched to the end.
using System;

public static class AdNetwork
{
	public static void ShowInterstitial ()
	{
		Console.WriteLine ("Ad network: interstitial");
	}

	public static void ShowRewardedVideo (ADCallback callback)
	{
		Console.WriteLine ("Ad network: rewarded video");
		callback.onVideoShow (0);
		callback.onVideoComplete (0);
		callback.onVideoClose (0);
	}
}
