// The example's scenes: Intro,MainMenu,Credit.
using UnityEngine;

public static partial class Scenes
{
	static void Intro()
	{
	}

	static void MainMenu()
	{
	}

	static void Credit()
	{
	}
}
