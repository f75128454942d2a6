// The example's scenes: DetectSample,Tk2dDemo.
using UnityEngine;

public static partial class Scenes
{
	static void DetectSample()
	{
	}

	static void Tk2dDemo()
	{
	}
}
