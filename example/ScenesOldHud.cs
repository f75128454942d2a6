// The example's stage c000 with the older GUI HUD (issue 9).
using UnityEngine;

public static partial class Scenes
{
	static void OldHudStage()
	{
	}
}
