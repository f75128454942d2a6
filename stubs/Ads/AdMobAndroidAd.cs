// Stand-in for Prime31's AdMob plugin for Android: AdMobAndroidAd, the banner sizes.
public enum AdMobAndroidAd
{
	smartBanner
}
