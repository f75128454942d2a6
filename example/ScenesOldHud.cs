// The example's stage c000 with the older GUI HUD.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The stage's grounds with the older HUD: a tap starts play (the camera's FSM `Disable` ends the prompt and shows the help screen);
	/// the pause and game-over menus are 3D Button3D panels placed in front of the main camera.</summary>
	static void OldHudStage()
	{
		UiCam = Ui = Loading = null;
		Player();
		MainCamera();
		CameraController cc = MainCam.AddComponent<CameraController>();
		cc.offset = MainCam.transform.position;
		cc.Loading = LoadingOverlay();

		GameObject tap = Obj("TapStart", MainCam, 0, -1.5f, 5);
		Art(tap);
		Box(tap, 2, 1, 0.1f, true);
		tap.AddComponent<TouchStartInGame>();
		GameObject screen = Obj("HelpScreen", null, 0, 0, 0);
		HelpController help = screen.AddComponent<HelpController>();
		help.filter = Gui("BlackFilter", screen, 0, 0, new Rect());
		help.filter.gameObject.AddComponent<BlackFilter>();
		(help.help = Gui("HelpImage", screen, 0.5f, 0.5f, new Rect(-120, -80, 240, 160))).gameObject.AddComponent<AdjustUI>();
		(help.exit = Gui("HelpExit", screen, 0.8f, 0.75f, new Rect(-16, -16, 32, 32))).gameObject.AddComponent<AdjustUI>();
		screen.SetActive(false);
		MainCam.AddComponent<PlayMakerFSM>().Fsm.AddEvent("Disable", "Disable", () => {
			tap.SendMessage("Off");
			screen.SetActive(true);
		});

		GameObject menu = Prefab(Obj("PauseMenu", null, 0, 0, 0));
		GameObject bg = Obj("PauseBG", menu, 0, -0.5f, 0);
		Art(bg);
		GameObject resume = Button3<PauseResumeButton>(menu, "PauseResume", 0, 0.8f);
		Tween(resume, "Click", iTweenEvent.TweenType.ScaleTo, "scale", Vector3.one * 0.8f, "time", 0.2f);
		menu.AddComponent<PauseController>().guiColor = new List<GameObject> { bg, resume, Button3<ResultAgainButton>(menu, "ResultAgain", -1.5f, -0.8f),
			Button3<ResultMenuButton>(menu, "ResultMenu", 0, -0.8f), Button3<ResultSelectButton>(menu, "ResultSelect", 1.5f, -0.8f) };
		GUITexture pause = Gui("PauseButton", null, 0.92f, 0.9f, new Rect(-32, -32, 64, 64));
		pause.gameObject.AddComponent<AudioSource>();
		pause.gameObject.AddComponent<PauseButton>().pause = menu;
		GUITexture bark = Gui("BarkButton", null, 0.88f, 0.15f, new Rect(-32, -32, 64, 64));
		bark.gameObject.AddComponent<AudioSource>();
		bark.gameObject.AddComponent<BarkButton>();

		GameObject over = Prefab(Obj("GameOver", null, 0, 0, 0));
		over.AddComponent<GameOverController>();
		Button3<ResultNextButton>(over, "ResultNext", 0, 0);
		GUITexture bar = Gui("HPBar", null, 0.5f, 1, new Rect(-100, 0, 200, 16));
		HPBar hp = bar.gameObject.AddComponent<HPBar>();
		hp.GameOver = over;
		hp.max = Color.green;
		hp.min = Color.red;
		HPBarPos place = bar.gameObject.AddComponent<HPBarPos>();
		place.guis = new List<GUITexture> { bar };
		place.size = bar;
		place.pixelOffset = 8;

		Obj("UI", null, 0, 0, 0).AddComponent<MainSystem>();
		GameObject popup = Obj("HelpPopup", null, 0, 1, -2);
		Art(popup);
		popup.AddComponent<DisplayHelp>();
		Clips(popup, false, Clip("t0in", 1), Clip("t0out", 1));
		GameObject trigger = Obj("Help", null, 0, 0, -2);
		Box(trigger, 2, 1, 1, true);
		trigger.AddComponent<AudioSource>();
		trigger.AddComponent<Help>().help = popup;
		Obj("FPS", null, 0.02f, 0.95f, 0).AddComponent<GUIText>().gameObject.AddComponent<FPS>();
		// No guards and no exit box: their catch and result go to the newer HUD's GamePlay UI.
		Walls();
		Veggies();
		ExitArea();
		Items();
	}

	/// <summary>A 3D menu button: the menus' input raycasts from the main camera and plays its sound.</summary>
	static GameObject Button3<T>(GameObject menu, string name, float x, float z) where T : Button3D
	{
		GameObject b = Obj(name, menu, x, 0, z);
		Art(b);
		Box(b, 1.2f, 0.1f, 0.6f, false);
		b.AddComponent<AudioSource>();
		b.AddComponent<T>();
		return b;
	}
}
