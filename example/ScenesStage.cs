// The example's stage scenes c001..c050.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	// The stage's objects, kept for the guards and the world's items, doors and portals.
	public static GameObject Dog, MainCam, UiCam, Ui, Loading;
	/// <summary>
	/// Layer of the HUD's buttons and touch box. Cameras turns it into a mask bit, 1 &lt;&lt; 5 =
	/// 32, so the main camera leaves these objects out and the UI camera draws only them.
	/// </summary>
	const int UiLayer = 5;

	/// <summary>c001..c050 (the scripts take the number from the scene's name): a corridor along x between walls at z 3 and -6 and x -3;
	/// the dog starts at 0, veggies at x 2, 4, 6, the fence (across the corridor) at 9, the exit at 11; the world's lane runs by the
	/// south wall, beyond the guards' sight. The HUD is at x 100, seen by the UI camera.</summary>
	static void Stage()
	{
		Player();
		// Cameras must run before Hud, because Side, Button and the GameplayUI read UiCam and its
		// camera, which would still be null.
		Cameras();
		Hud();
		// Grounds comes last: ExitResult looks up the Result panel that Hud builds.
		Grounds();
	}

	/// <summary>The stage's world: c000 builds it without the guards and the exit box, whose catch and result go to the newer HUD.</summary>
	static void Grounds()
	{
		Walls();
		Veggies();
		ExitArea();
		ExitResult();
		Guards();
		Items();
	}

	static void Player()
	{
		Obj("Respawn", null, 0, 0, 0);
		Dog = Obj("VeggieDog", null, 0, 0, 0);
		// Veggie only counts a touch from an object with this tag, and the portals pass only this
		// tag (PassTag).
		Dog.tag = "Player";
		Box(Dog, 1, 1, 1, false);
		// In Unity, trigger contacts need a Rigidbody on one side. The dog carries it for the
		// veggies, items, portals and exit box.
		Dog.AddComponent<Rigidbody>();
		Dog.AddComponent<AudioSource>();
		AnimationClip run = Clip("Run", 0.6f);
		// This is set before the clip is handed to Clips, because an AnimationState copies its
		// clip's wrapMode when it is created.
		run.wrapMode = WrapMode.Loop;
		Clips(Dog, true, Clip("Idle", 1, 1, "Rand"), Clip("Idle2", 1, 1, "Rand"), Clip("Idle3", 1, 1, "Rand"), run, Clip("Bark", 1), Clip("WarpIn", 1), Clip("WarpOut", 1));
		PlayerStatus status = Dog.AddComponent<PlayerStatus>();
		Art(status.body = Obj("Body", Dog, 0, 0, 0));
		Art(status.head = Obj("Head", Dog, 0, 0.5f, 0.5f));
		// One object serves both fields.
		status.diggingDog = status.animDigDog = Obj("DiggingDog", Dog, 0, 0, 0);
		Art(status.diggingDog).enabled = false;
		Clips(status.diggingDog, false, Clip("Dig", 1));
		(status.emitRun = Obj("RunStars", Dog, 0, 0, 0).AddComponent<ParticleEmitter>()).emit = false;
		AnalogController walk = Dog.AddComponent<AnalogController>();
		walk.particleRun = Prefab(Obj("ParticleRun", null, 0, 0, 0));
		walk.particleRun.AddComponent<ParticleEmitter>();
		walk.walkSpeed = 3;
		walk.runSpeed = 6;
		Dog.AddComponent<AnimationController>();
		AnalogStick stick = Obj("AnalogStick", null, 0, 0, 0).AddComponent<AnalogStick>();
		stick.BG = Pad("AnalogBG", stick.gameObject, 128);
		stick.Analog = Pad("Analog", stick.gameObject, 64);
	}

	static GUITexture Pad(string name, GameObject parent, float size)
	{
		// The inset is centred on the pad's point: for size 128 the Rect is (-64, -64, 128, 128).
		GUITexture pad = Gui(name, parent, 0.12f, 0.2f, new Rect(-size / 2, -size / 2, size, size));
		Tween(pad.gameObject, "Active", iTweenEvent.TweenType.ScaleTo, "scale", new Vector3(0.02f, 0.02f, 0), "time", 0.2f);
		// When idle the pad shrinks to zero scale, so it is hidden until the Active tween runs.
		Tween(pad.gameObject, "Idle", iTweenEvent.TweenType.ScaleTo, "scale", Vector3.zero, "time", 0.2f);
		return pad;
	}

	static void Cameras()
	{
		MainCamera();
		// ~32 sets every layer bit but the UI layer's.
		MainCam.camera.cullingMask = ~(1 << UiLayer);
		CameraGamePlay follow = MainCam.AddComponent<CameraGamePlay>();
		follow.offset = new Vector3(0, 10, -6);
		follow.minR = 60;
		follow.maxR = 80;
		// The UI camera sits at x 100, facing the HUD root there.
		UiCam = Obj("UICamera", null, 100, 0, -10);
		Camera ui = UiCam.AddComponent<Camera>();
		ui.orthographic = true;
		// Half-height 10, so the view spans y -10 to 10 around the camera.
		ui.orthographicSize = 10;
		// It has a higher depth than the main camera, which leaves its depth unset, so the HUD is
		// drawn over the stage.
		ui.depth = 1;
		ui.cullingMask = 1 << UiLayer;
	}

	/// <summary>CameraPos0 and the main camera `Camera` with its music and APController (c001..c050 and c000).</summary>
	static void MainCamera()
	{
		Obj("CameraPos0", null, 0, 22, -4);
		MainCam = Obj("Camera", null, 0, 22, -4);
		MainCam.tag = "MainCamera";
		// The camera is pitched 80 degrees, so it looks almost straight down on the corridor.
		MainCam.transform.eulerAngles = new Vector3(80, 0, 0);
		MainCam.AddComponent<Camera>();
		MainCam.AddComponent<AudioSource>();
		APController ap = MainCam.AddComponent<APController>();
		ap.APs = new List<GameObject>();
		GameObject popup = ap.prefabAPPopup = Prefab(Obj("APPopup", null, 0, 0, 0));
		popup.AddComponent<APPopup>().detail = Obj("Detail", popup, 0, 0, 0).AddComponent<TextMesh>();
		Clips(popup, false, Clip("APPopupIn", 0.5f, 0.5f, "StartText"), Clip("APPopupOut", 0.5f, 0.5f, "EndText"));
		Art(popup);
	}

	static void Hud()
	{
		// The side screens start first: GameplayUI.Start sends them out to where their Start puts "outside".
		MenuSideScreen[] sides = { Side(SideScreen.LeftUp), Side(SideScreen.RightUp), Side(SideScreen.RightDown) };
		Ui = Obj("GamePlay UI", null, 100, 0, 0);
		GameplayUI gui = Ui.AddComponent<GameplayUI>();
		gui.cameraUI = UiCam.camera;
		gui.sides = sides;
		gui.timeToDie = 60;
		gui.gotVeggieHP = 0.3f;
		Art((gui.hp = Obj("HP", sides[0].gameObject, 4, -1, 0).transform).gameObject);
		// Loading is created before any button whose target it is (Restart, Menu, LevelSelect,
		// Next), since Button stores the reference when the button is made.
		Loading = Obj("Loading", Ui, 0, 0, 0);
		Loading.AddComponent<LoadingScript>().sprites = new[] { Sprite("LoadingBG", Loading, 0, 0), Sprite("LoadingDog", Loading, 0, 0) };
		// Pause, Resume and Bark send to the GameplayUI object, while Restart and Menu send to
		// Loading.
		Button("Pause", sides[1].gameObject, -2, -2, Ui, "Pause");
		gui.barkButton = Button("Bark", sides[2].gameObject, -2, 2, Ui, "Barking").gameObject;
		(gui.mission = Obj("MissionNumber", Ui, 0, 4, -1)).AddComponent<TextMesh>();
		gui.mission.AddComponent<MissionNumber>();

		GameObject touch = Obj("TouchStart", Ui, 0, -3, -2);
		touch.layer = UiLayer;
		Box(touch, 6, 2, 1, false);
		Art(touch);
		touch.AddComponent<TouchStartScript>();

		// The panel starts 100 units below the HUD root, far outside the UI camera's y range of
		// -10 to 10.
		PauseGameScript pause = (gui.pause = Obj("PausePanel", Ui, 0, -100, 0)).AddComponent<PauseGameScript>();
		pause.Black = Sprite("PauseBlack", gui.pause, 0, 0);
		pause.Header = Sprite("PauseHeader", gui.pause, 0, 5);
		pause.Restart = Button("PauseRestart", gui.pause, -8, -4, Loading, "Restart");
		pause.Resume = Button("Resume", gui.pause, 0, -4, Ui, "Resume");
		pause.MainMenu = Button("PauseMenu", gui.pause, 8, -4, Loading, "Menu");

		GameOverCatch caught = (gui.gameoverCatch = Obj("GameOverCatch", Ui, 0, 0, 0)).AddComponent<GameOverCatch>();
		caught.smokes = new[] { Sprite("Smoke", gui.gameoverCatch, -5, 0), Sprite("Smoke", gui.gameoverCatch, 5, 0) };
		// The array holds CatchHeader first, then CatchRestart, CatchSelect and CatchMenu.
		caught.sprites = Menu(gui.gameoverCatch, "Catch", "Menu", Sprite("CatchHeader", gui.gameoverCatch, 0, 20)).ToArray();

		GameObject hungry = gui.gameoverHungry = Obj("GameOverHungry", Ui, 0, 0, 0);
		// This gives six sprites: the three Hungry sprites, then HungryRestart, HungrySelect and
		// HungryMenu.
		hungry.AddComponent<GameOverHungry>().sprites = Menu(hungry, "Hungry", "Menu", Sprite("HungryBG", hungry, 0, 23), Sprite("HungryHeader", hungry, 0, 5), Sprite("HungryHeader2", hungry, 0, 3)).ToArray();

		GameObject result = gui.result = Obj("Result", Ui, 0, 0, 0);
		ResultScript score = result.AddComponent<ResultScript>();
		tk2dSprite top = Sprite("ResultBG", result, 0, 20);
		// With last = "Next", the third button is ResultNext and sends "Next" to Loading. The
		// array ends up with seven entries: ResultBG, ResultHeader, three buttons, NewRecord and
		// RecordStar.
		List<tk2dSprite> sprites = Menu(result, "Result", "Next", top, Sprite("ResultHeader", result, 0, 4));
		sprites.Add(Sprite("NewRecord", result, 7, 1));
		sprites.Add(Sprite("RecordStar", result, 10, 1));
		score.sprites = sprites.ToArray();
		// This button hangs under ResultBG, not the panel, and is kept out of score.sprites.
		Button("ResultMenu", top.gameObject, -12, 0, Loading, "Menu");
		// scores[0] is the best time and scores[1] is the clear time.
		score.scores = new[] { Obj("BestTime", result, 0, 1, 0).AddComponent<TextMesh>(), Obj("ClearTime", result, 0, -1, 0).AddComponent<TextMesh>() };

		// A legacy GUIText reads its position in viewport units, so (0.02, 0.95) puts the counter
		// near the top-left corner.
		Obj("FPS", null, 0.02f, 0.95f, 0).AddComponent<GUIText>().gameObject.AddComponent<FPS>();
	}

	static MenuSideScreen Side(SideScreen side)
	{
		MenuSideScreen screen = Obj("Side" + side, UiCam, 0, 0, 10).AddComponent<MenuSideScreen>();
		screen.cam = UiCam.camera;
		screen.sideScreen = side;
		screen.moveOut = 6;
		screen.timeMove = 0.5f;
		// These slides run in unscaled time, so they still move when Time.timeScale is 0.
		screen.ignoreTimeScaleIn = screen.ignoreTimeScaleOut = true;
		return screen;
	}

	static tk2dSprite Sprite(string name, GameObject parent, float x, float y)
	{
		GameObject go = Obj(name, parent, x, y, 0);
		Art(go);
		return go.AddComponent<tk2dSprite>();
	}

	/// <summary>A tk2d button seen by the UI camera: tapping it sends message to target.</summary>
	static tk2dSprite Button(string name, GameObject parent, float x, float y, GameObject target, string message)
	{
		tk2dSprite sprite = Sprite(name, parent, x, y);
		sprite.gameObject.layer = UiLayer;
		// The 4 by 2 box is the button's tap area.
		Box(sprite.gameObject, 4, 2, 1, false);
		tk2dButton button = sprite.gameObject.AddComponent<tk2dButton>();
		button.viewCamera = UiCam.camera;
		button.targetObject = target;
		button.messageName = message;
		return sprite;
	}

	/// <summary>A panel's header sprites, then its buttons prefix+Restart, prefix+Select and prefix+last.</summary>
	static List<tk2dSprite> Menu(GameObject panel, string prefix, string last, params tk2dSprite[] head)
	{
		List<tk2dSprite> sprites = new List<tk2dSprite>(head);
		sprites.Add(Button(prefix + "Restart", panel, -8, -20, Loading, "Restart"));
		sprites.Add(Button(prefix + "Select", panel, 0, -20, Loading, "LevelSelect"));
		// prefix + last names the button, and last alone is the message: for example, Catch with
		// Menu gives CatchMenu, which sends Menu.
		sprites.Add(Button(prefix + last, panel, 8, -20, Loading, last));
		return sprites;
	}

	static void Walls()
	{
		// The wall is centred at x 5 and is 17 wide, so it spans x -3.5 to 13.5. Its inner face is
		// at z 2.5.
		Wall(5, 3, 17, 1);
		Wall(5, -6, 17, 1);
		// This wall spans z -5.5 to 2.5, which closes the west end between the two long walls'
		// inner faces.
		Wall(-3, -1.5f, 1, 8);
	}

	static void Wall(float x, float z, float width, float depth)
	{
		GameObject wall = Obj("Wall", null, x, 0, z);
		wall.tag = "StaticCollisionObject";
		wall.transform.localScale = new Vector3(width, 2, depth);
		Box(wall, 1, 1, 1, false);
		Art(wall);
		Vector3[] corners = new Vector3[8];
		for (int i = 0; i < 8; i++) {
			// Bits 0, 1 and 2 of i pick the x, y and z sign. For example, i = 5 (binary 101) gives
			// (0.5, -0.5, 0.5).
			corners[i] = new Vector3((i & 1) - 0.5f, (i >> 1 & 1) - 0.5f, (i >> 2) - 0.5f);
		}
		Mesh cube = new Mesh();
		cube.vertices = corners;
		// The unit mesh is stretched by the wall's localScale, so its corners meet the wall's box.
		wall.AddComponent<MeshFilter>().sharedMesh = cube;
	}

	static void Veggies()
	{
		for (int i = 1; i <= 3; i++) {
			GameObject veggie = Obj("Veggie" + i, null, 2 * i, 0, 0);
			veggie.tag = "Veggie";
			Box(veggie, 1, 1, 1, true);
			Art(veggie);
			veggie.AddComponent<AudioSource>();
			veggie.AddComponent<Veggie>();
			veggie.AddComponent<ItemMovement>();
		}
	}

	static void ExitArea()
	{
		Exit exit = Obj("Exit", null, 9, 0, 0).AddComponent<Exit>();
		Art(exit.fence = Obj("Fence", exit.gameObject, 0, 0, 0));
		// The box is 8 deep and offset by -1.5, so it spans z -5.5 to 2.5, exactly the corridor
		// between the walls' inner faces.
		Box(exit.CollisionBox = Obj("Collision", exit.gameObject, 0, 0, -1.5f), 1, 2, 8, false);
		Obj("ParticleStar", null, 9, 1, 0).AddComponent<ParticleEmitter>().emit = false;
		GameObject text = Obj("ExitText", null, 9, 2, 0);
		text.AddComponent<TextMesh>().text = "EXIT";
		Art(text);
		// The EXIT text grows to 1.2 and back, every 0.5 s each way.
		Tween(text, "Loop", iTweenEvent.TweenType.ScaleTo, "scale", Vector3.one * 1.2f, "time", 0.5f, "looptype", iTween.LoopType.pingPong);
	}

	static void ExitResult()
	{
		ExitBox box = Obj("ExitBox", null, 11, 0, 0).AddComponent<ExitBox>();
		Box(box.gameObject, 1, 2, 5, true);
		box.gameObject.AddComponent<AudioSource>();
		// GameObject.Find gives null when nothing has that name, so this needs Hud to have built
		// the Result panel first.
		box.ResultScreen = GameObject.Find("Result");
	}
}
