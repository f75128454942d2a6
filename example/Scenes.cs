// The example's scenes: registered in build order; each builder makes in code the objects, components and
// field values that the scene's scripts look up or read, with blank placeholder art.
using System;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("Boot", Boot);
		Engine.RegisterScene("Intro", Intro);
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("SelectStage", SelectStage);
		Engine.RegisterScene("CutScene", CutScene);
		Engine.RegisterScene("c000", OldHudStage);
		for (int i = 1; i <= 50; i++) {
			Engine.RegisterScene("c" + i.ToString("000"), Stage);
		}
		Engine.RegisterScene("Credit", Credit);
		Engine.RegisterScene("DetectSample", DetectSample);
		Engine.RegisterScene("tk2dDemo", Tk2dDemo);
	}
}
