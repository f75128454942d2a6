// Stand-in for the Heyzap ads SDK: HZInterstitialAd, whose show requests are printed.
using UnityEngine;

public static class HZInterstitialAd
{
	public static void show(string tag)
	{
		Engine.Print("ads: heyzap interstitial show " + tag);
	}
}
