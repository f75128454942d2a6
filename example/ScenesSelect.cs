// The example's scenes: SelectStage,CutScene.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static GameObject MarkPrefab(string name)
	{
		// A blank placeholder kept out of the scene until instantiated.
		GameObject go = Obj(name, null, 0, 0, 0);
		Art(go);
		return Prefab(go);
	}

	static void SelectStage()
	{
		GameObject cam = Obj("Camera", null, 0, 0, -10);
		cam.tag = "MainCamera";
		// Orthographic camera at z −10; pages sit 20 units apart on x.
		cam.AddComponent<Camera>().orthographic = true;
		List<Transform> pages = new List<Transform>();
		for (int p = 0; p < 2; p++) {
			GameObject page = Obj("Page" + (p + 1), null, p * 20, 0, 0);
			pages.Add(page.transform);
			for (int i = 0; i < 25; i++) {
				// 5 × 5 grid: i % 5 × 2 − 4 gives x from −4 to 4, and rows fall from y 3 in steps
				// of 1.5. Names run c001 to c050, so page 2 with i = 0 is "c026", matching the
				// registered stage scenes.
				GameObject stage = Obj("c" + (p * 25 + i + 1).ToString("000"), page, i % 5 * 2 - 4, 3 - i / 5 * 1.5f, 0);
				Art(stage);
				Box(stage, 1, 1, 1, false);
			}
			// the camera moves to the page
			Tween(cam, "ToPage" + (p + 1), iTweenEvent.TweenType.MoveTo, "x", p * 20, "time", 0.5f);
		}
		foreach (string arrow in new[] { "Left", "Right" }) {
			// The arrows are children of the camera at local z 10, so they move with it when the
			// page changes.
			GameObject go = Obj(arrow, cam, arrow == "Left" ? -6.5f : 6.5f, 0, 10);
			Art(go);
			Box(go, 1, 1, 1, false);
			go.AddComponent<AudioSource>();
		}
		GameObject text = Obj("Page", null, 0.5f, 0.95f, 0);
		text.AddComponent<GUIText>();
		TextAnimation typing = text.AddComponent<TextAnimation>();
		// At 0.1 s per character, the eight characters of "Page 1/2" finish typing in 0.8 s.
		typing.Text = "Page 1/2";
		typing.timePerChar = 0.1f;
		Gui("BackButton", null, 0.05f, 0.9f, new Rect(0, 0, 80, 40)).gameObject.AddComponent<AudioSource>();
		SelectStage select = cam.AddComponent<SelectStage>();
		select.pagesPos = pages;
		select.Loading = LoadingOverlay();
		SelectStageController marks = cam.AddComponent<SelectStageController>();
		marks.Lock = MarkPrefab("Lock");
		marks.Clear = MarkPrefab("Clear");
		// The Lock mark sits 1 unit toward the camera; Clear is also shifted 0.3 up and 0.3 right.
		marks.offsetLock = new Vector3(0, 0, -1);
		marks.offsetClear = new Vector3(0.3f, 0.3f, -1);
	}

	static void CutScene()
	{
		GameObject cam = Obj("Camera", null, 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<SoundCutscene>();
		Fsm fsm = cam.AddComponent<PlayMakerFSM>().Fsm;
		// ToC2_1 moves the camera over cut 02 at x 20; toGamePlay loads c001.
		fsm.AddEvent("ToC2_1", "C2_1", () => cam.transform.position = new Vector3(20, 0, -10));
		fsm.AddEvent("toGamePlay", "GamePlay", () => Application.LoadLevel("c001"));
		for (int i = 0; i < 2; i++) {
			GameObject cut = Obj("0" + (i + 1), null, i * 20, 0, 0);
			Art(cut);
			Box(cut, 10, 6, 0.1f, false);
		}
		GameObject fader = Obj("Fader", cam, 0, 0, 1);
		// The fader starts at zero scale one unit ahead of the camera. Out grows it to 20 × 20 in
		// 1 s and then calls OutComplete; In shrinks it back to zero.
		fader.transform.localScale = Vector3.zero;
		Art(fader);
		// cut 01 fades out at 3 s, cut 02 at 8 s (1 s each)
		Clips(fader, true, Clip("Cut", 9, 3, "FadeOut", 8, "FadeOut"));
		Tween(fader, "Out", iTweenEvent.TweenType.ScaleTo, "scale", new Vector3(20, 20, 1), "time", 1, "oncomplete", "OutComplete");
		Tween(fader, "In", iTweenEvent.TweenType.ScaleTo, "scale", Vector3.zero, "time", 1);
		fader.AddComponent<FadeCutscene>();
		SkipButton skip = Gui("SkipButton", null, 1.3f, 0.1f, new Rect(-100, 0, 90, 40)).gameObject.AddComponent<SkipButton>();
		skip.loading = LoadingOverlay();
		// Skipping goes straight to c001 through a Loading overlay.
		skip.NextScene = "c001";
	}
}
