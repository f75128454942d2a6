// The example's scenes: Stage,OldHudStage.
using UnityEngine;

public static partial class Scenes
{
	static void Stage()
	{
	}

	static void OldHudStage()
	{
	}
}
