// The example's scenes: SelectStage,CutScene.
using UnityEngine;

public static partial class Scenes
{
	static void SelectStage()
	{
	}

	static void CutScene()
	{
	}
}
