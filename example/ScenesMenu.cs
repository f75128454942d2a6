// The example's scenes: Intro,MainMenu,Credit.
using System.Collections.Generic;
using UnityEngine;
using TT = iTweenEvent.TweenType;

public static partial class Scenes
{
	static void Intro()
	{
		// Three full-screen pictures, each with a one-second clip named like itself, are added to
		// the cut scene list in order Intro1 to Intro3.
		CutSceneController cut = new GameObject("CutScene").AddComponent<CutSceneController>();
		cut.scenes = new List<GameObject>();
		for (int i = 1; i <= 3; i++) {
			GameObject pic = Gui("Intro" + i, null, 0.5f, 0.5f, new Rect(-480, -320, 960, 640)).gameObject;
			Clips(pic, false, Clip("Intro" + i, 1));
			cut.scenes.Add(pic);
		}
		SkipButton skip = Gui("SkipButton", null, 1.3f, 0, new Rect(-110, 10, 100, 50)).gameObject.AddComponent<SkipButton>();
		// The skip button leads to MainMenu through its own Loading overlay instance. The Fade
		// object starts black.
		skip.loading = LoadingOverlay();
		skip.NextScene = "MainMenu";
		Art(Obj("Fade", null, 0, 0, 0)).gameObject.AddComponent<FadeColor>().StartColor = Color.black;
	}

	static void MainMenu()
	{
		// The camera faces -z, so world -x is screen right (louder sliders, later cards).
		GameObject cam = Obj("Main Camera", null, 0, 0, 1.5f);
		cam.transform.rotation = Quaternion.Euler(0, 180, 0);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>().fieldOfView = 20; // about what SetVFOV sets, so taps on the first frame aim right
		cam.AddComponent<AudioSource>();
		// SetVFOV is given a 30° horizontal field of view, which the 20° vertical value set just
		// above approximates.
		cam.AddComponent<SetVFOV>().fixedHorizontalFOV = 30;
		// SeeCredit raises the camera to y 0.3 and BackCredit returns it to y 0, each over one
		// second.
		Tween(cam, "SeeCredit", TT.MoveTo, "y", 0.3f, "time", 1);
		Tween(cam, "BackCredit", TT.MoveTo, "y", 0, "time", 1);
		MenuController menu = cam.AddComponent<MenuController>();

		// Screens sit side by side on x: start at 0, main menu at 1, options at −1 and
		// achievements at 2. Each gets a half-second "<name>Out" clip and its FadeScreen script.
		GameObject start = menu.StartScreen = MenuScreen<StartScript>("StartScreen", 0);
		MenuButton("touch_to_start", start, 0, -0.12f, 0.2f).AddComponent<TouchStart>();
		Art(Obj("Title", start, 0, 0.12f, 0)).gameObject.AddComponent<SinY>().length = 0.01f;
		Art(Obj("Tail", start, 0.2f, -0.05f, 0)).gameObject.AddComponent<RotateAnimation>().max = 10;
		Art(Obj("Balloon", start, -0.2f, 0.1f, 0)).gameObject.AddComponent<BalloonTalk>();
		Art(Obj("Talk", start, -0.2f, 0.15f, 0));
		// The root Cloud is turned into the spawner's template. The spawner keeps a count of 3 and
		// uses CloudEnd at x −0.4, mirroring its own x 0.4, as the exit. BigCloud reuses the
		// spawner as respawn point and the same exit, at 0.3 to 0.6 speed.
		GameObject cloud = Obj("Cloud", null, 0, 0, 0);
		Art(cloud);
		Cloud clouds = Obj("Clouds", start, 0.4f, 0.2f, -0.2f).AddComponent<Cloud>();
		clouds.count = 3;
		clouds.respawn = Prefab(cloud);
		clouds.clouds = new List<GameObject>();
		clouds.outzone = Obj("CloudEnd", start, -0.4f, 0.2f, -0.2f).transform;
		CloudMove big = Art(Obj("BigCloud", start, 0, 0.22f, -0.3f)).gameObject.AddComponent<CloudMove>();
		big.respawn = clouds.transform;
		big.end = clouds.outzone;
		big.speedMin = 0.3f;
		big.speedMax = 0.6f;

		// The quit panel waits at y 0.6. FadeIn brings it to y 0 and FadeOut sends it back, half a
		// second each.
		GameObject quit = Obj("QuitGame", null, 0, 0.6f, 0.3f);
		Art(quit);
		Tween(quit, "FadeIn", TT.MoveTo, "y", 0, "time", 0.5f);
		Tween(quit, "FadeOut", TT.MoveTo, "y", 0.6f, "time", 0.5f);
		MenuButton("QuitYes", quit, 0.1f, 0, 0.08f);
		MenuButton("QuitNo", quit, -0.1f, 0, 0.08f);

		GameObject main = menu.MainMenu = MenuScreen<MenuScript>("MenuScreen", 1);
		MenuButton("PlayGame", main, 0, 0.08f, 0.1f);
		MenuButton("Option", main, 0, 0, 0.1f);
		MenuButton("Collection", main, 0, -0.08f, 0.1f);
		GameObject fb = MenuButton("Facebook", main, -0.25f, -0.2f, 0.05f);
		menu.facebookPage = fb.AddComponent<LunarDisPlayAds>();
		menu.facebookPage.ads = fb.AddComponent<GameAds>();
		new GameObject("SelectStage");

		GameObject opt = menu.Option = MenuScreen<OptionScript>("OptionScreen", -1);
		opt.AddComponent<Option>();
		OptionScreen os = opt.AddComponent<OptionScreen>();
		// Slider centres (what a tap hits) at volume 0.8 and 0.2.
		MenuButton("PlaneBGM", opt, -0.07f, 0.1f, 0.2f);
		MenuButton("PlaneSFX", opt, 0.02f, 0, 0.2f);
		os.CrowBGM = Art(Obj("CrowBGM", opt, 0, 0, 0)).transform;
		os.CrowSFX = Art(Obj("CrowSFX", opt, 0, 0, 0)).transform;
		os.crowStart = Obj("CrowStart", opt, 0.1f, -0.05f, 0).transform;
		os.MuteObject = Art(Obj("MuteMark", opt, 0.15f, -0.12f, 0.01f)).gameObject;
		// CheckMute takes MuteMark's x and y because the mark has no collider; only this button's
		// box can be tapped there.
		MenuButton("CheckMute", opt, 0.15f, -0.12f, 0.05f);
		MenuButton("Credit", opt, 0, -0.12f, 0.08f);
		MenuButton("BackOption", opt, 0.25f, -0.2f, 0.08f);
		MenuButton("BackCredit", opt, -0.25f, 0.45f, 0.08f);
		os.creditPlane = MenuButton("CreditRoll", opt, 0, 0.15f, 0.3f).transform;

		// The card template is made a prefab only after all its children are built, so every
		// generated card has Name, Detail, Lock and the three prize marks.
		GameObject ap = menu.APScreen = MenuScreen<APScript>("APScreen", 2);
		ap.AddComponent<AchievementController>();
		APItemGen gen = ap.GetComponent<APScript>().script = Obj("Items", ap, 0, 0, 0).AddComponent<APItemGen>();
		GameObject item = Obj("APItem", null, 0, 0, 0);
		Art(item);
		Achievement card = item.AddComponent<Achievement>();
		card.textName = Obj("Name", item, 0, 0.06f, 0).AddComponent<TextMesh>();
		card.textDetail = Obj("Detail", item, 0, -0.06f, 0).AddComponent<TextMesh>();
		card.Lock = Art(Obj("Lock", item, 0, 0, 0.01f)).gameObject;
		card.prize = new List<GameObject>();
		// Prize marks are listed Bronze, Silver, Gold at indexes 0, 1 and 2.
		foreach (string rank in new[] { "Bronze", "Silver", "Gold" }) {
			card.prize.Add(Art(Obj(rank, item, 0.08f, 0, 0)).gameObject);
		}
		gen.prefabAPItem = Prefab(item);
		gen.names = new List<string>();
		gen.details = new List<string>();
		gen.ranks = new List<Rank>();
		// Fields come in name|detail|rank triples: 17 triples, 51 fields, with no trailing
		// separator.
		string[] aps = ("The First Taste|Eat a veggie|0|Thief Dog|Clear stage 10|0|King of Thief|Clear stage 30|1|God of Thief|Clear stage 50|2|" +
			"Naughty Dog|Be naughty 100 times|2|Evil Dog|Clear 50 stages once seen|2|Wicked Dog|Clear 40 stages once seen|1|Bad Dog|Clear 30 stages once seen|0|" +
			"Super Bark|Bark 15 times|1|Diggy Dog|Dig 15 times|1|Lightning Paw|Run 15 times|1|Vegetarianism|Eat 100 veggies|2|Noob!|Fail 3 times|0|" +
			"Stomach Ache|Starve 3 times|0|Call me a snail|All stages within 1 hour|0|Good Job!|All stages within 30 minutes|1|Legendary Speed|All stages within 20 minutes|2").Split('|');
		for (int i = 0; i < aps.Length; i += 3) {
			gen.names.Add(aps[i]);
			gen.details.Add(aps[i + 1]);
			// The rank is one digit minus '0', so "2" gives (Rank)2. Only single-digit ranks parse
			// this way.
			gen.ranks.Add((Rank)(aps[i + 2][0] - '0'));
		}
		// Left sits at x 0.3, which is screen left for this camera, and Right at −0.3.
		MenuButton("Left", ap, 0.3f, 0.05f, 0.05f);
		MenuButton("Right", ap, -0.3f, 0.05f, 0.05f);
		MenuButton("Back", ap, 0.3f, -0.2f, 0.08f);
	}

	static void Credit()
	{
		Obj("Main Camera", null, 0, 0, -2).AddComponent<Camera>().gameObject.tag = "MainCamera";
		GameObject credit = Obj("Credit", null, 0, 0, 0);
		Art(credit);
		Box(credit, 1, 1, 0, false);
		// Credit plays Roll automatically, moving to z 10 at speed 1. SpeedUp starts a speed-4
		// move to the same z, and SpeedDown replays Roll.
		Tween(credit, "Roll", TT.MoveTo, "z", 10, "speed", 1, "easetype", "linear").playAutomatically = true;
		Fsm fsm = credit.AddComponent<PlayMakerFSM>().Fsm;
		fsm.AddEvent("SpeedUp", "Fast", () => iTween.MoveTo(credit, iTween.Hash("z", 10, "speed", 4, "easetype", "linear")));
		fsm.AddEvent("SpeedDown", "Roll", () => iTweenEvent.GetEvent(credit, "Roll").Play());
		// BackButton starts at viewport y −0.2. Its Show event moves it to y 0.1 over half a
		// second.
		GameObject back = Gui("BackButton", null, 0.5f, -0.2f, new Rect(-60, -20, 120, 40)).gameObject;
		back.AddComponent<PlayMakerFSM>().Fsm.AddEvent("Show", "Shown", () => iTween.MoveTo(back, iTween.Hash("y", 0.1f, "time", 0.5f)));
		GameObject end = Obj("Ending", null, 0, 0, 1);
		Art(end);
		end.AddComponent<AudioSource>();
		Tween(end, "FadeIn", TT.ScaleTo, "scale", Vector3.one, "time", 1);
		GameObject screen = Obj("CreditScreen", null, 0, 0, 0);
		screen.AddComponent<AudioSource>();
		screen.AddComponent<CreditScreen>().loading = LoadingOverlay();
	}

	/// <summary>
	/// x places the screen in world space. The clip name is the screen name plus "Out".
	/// </summary>
	static GameObject MenuScreen<T>(string name, float x) where T : FadeScreen
	{
		GameObject go = Obj(name, null, x, 0, 0);
		Clips(go, false, Clip(name + "Out", 0.5f));
		go.AddComponent<T>();
		return go;
	}

	/// <summary>
	/// Each button gets a flat box, the given width by 0.04, with no depth along z. Host aims taps
	/// at the collider's bounds centre, which here is the object's position.
	/// </summary>
	static GameObject MenuButton(string name, GameObject parent, float x, float y, float width)
	{
		GameObject go = Obj(name, parent, x, y, 0);
		Art(go);
		Box(go, width, 0.04f, 0, false);
		go.AddComponent<AudioSource>();
		return go;
	}
}
