// Stand-in for the Heyzap ads SDK: HZVideoAd, video ads printed when fetched and shown; a fetched video is available until shown.
using System.Collections.Generic;
using UnityEngine;

public static class HZVideoAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	public static void fetch(string tag)
	{
		Engine.Print("ads: heyzap video fetch " + tag);
		fetched.Add(tag);
	}

	public static bool isAvailable(string tag)
	{
		return fetched.Contains(tag);
	}

	public static void show(string tag)
	{
		Engine.Print("ads: heyzap video show " + tag + (fetched.Remove(tag) ? "" : " (none fetched)"));
	}
}
