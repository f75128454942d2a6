// Stand-in for Prime31's AdMob plugin for Android: AdMobAdPlacement, where a banner sits on the screen.
public enum AdMobAdPlacement
{
	TopCenter
}
