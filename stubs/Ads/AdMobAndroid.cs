// Stand-in for Prime31's AdMob plugin for Android: AdMobAndroid, whose banner and interstitial requests are printed.
using UnityEngine;

public static class AdMobAndroid
{
	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		Engine.Print("ads: admob createBanner " + adUnitId + " " + type + " " + placement);
	}

	public static void refreshAd()
	{
		Engine.Print("ads: admob refreshAd");
	}

	public static void hideBanner(bool shouldHide)
	{
		Engine.Print("ads: admob hideBanner " + shouldHide);
	}

	public static void displayInterstital()
	{
		Engine.Print("ads: admob displayInterstital");
	}
}
