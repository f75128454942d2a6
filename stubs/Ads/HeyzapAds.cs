// Stand-in for the Heyzap ads SDK: HeyzapAds, whose start is printed.
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options)
	{
		Engine.Print("ads: heyzap start " + publisherId + " " + options);
	}
}
