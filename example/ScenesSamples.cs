// The example's scenes: DetectSample,Tk2dDemo.
using UnityEngine;

public static partial class Scenes
{
	static void DetectSample()
	{
		// The camera is placed but not rotated; the wall is tagged StaticCollisionObject and
		// scaled 2 × 0.8 × 1.
		Obj("Main Camera", null, 0, 15, -5).AddComponent<Camera>().gameObject.tag = "MainCamera";
		new GameObject("VertexDBForFieldOfView").AddComponent<VertexDBForFieldOfView>();
		GameObject wall = Obj("Wall", null, 0, 0, 4);
		wall.tag = "StaticCollisionObject";
		wall.transform.localScale = new Vector3(2, 0.8f, 1);
		Vector3[] v = new Vector3[8];
		for (int i = 0; i < 8; i++) {
			// Bits of i pick each corner at ±0.5: i = 5 (binary 101) gives (0.5, −0.5, 0.5).
			// Together they give the eight corners of a unit cube.
			v[i] = new Vector3((i & 1) - 0.5f, (i >> 1 & 1) - 0.5f, (i >> 2) - 0.5f);
		}
		wall.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = v };
		Box(wall, 1, 1, 1, false);
		Art(wall);
		// walks in the cone, behind the wall, in the cone again, out of it, and back
		GameObject player = Obj("Player", null, -5, 0, 8);
		// Moves from x −5 to x 10 over 15 s, linear and ping-pong, so it crosses at 1 unit per
		// second each way.
		Tween(player, "Walk", iTweenEvent.TweenType.MoveTo, "x", 10, "time", 15, "easetype", "linear", "looptype", "pingPong").playAutomatically = true;
		Art(player);
		GameObject eye = Obj("Detector", null, 0, 0, 0);
		DetectSample d = eye.AddComponent<DetectSample>();
		d.player = player;
		d.text = Obj("Label", null, 0, 0, -2);
		d.text.AddComponent<TextMesh>();
		// These textures carry only names, which Show prints as "texture=red" or "texture=green".
		d.redTexture = new Texture { name = "red" };
		d.greenTexture = new Texture { name = "green" };
		FieldOfView fov = Obj("FieldOfView", eye, 0, 0, 0).AddComponent<FieldOfView>();
		fov.angle = 90;
		fov.material = new Material(Blank);
		ScaleEventForExclamationMark mark = Obj("ExclamationMark", eye, 0, 2, 0).AddComponent<ScaleEventForExclamationMark>();
		mark.targetScaleY = mark.targetScaleZ = 10;
		Art(mark.gameObject);
	}

	static void Tk2dDemo()
	{
		GameObject cam = Obj("Main Camera", null, 0, 0, -10);
		cam.tag = "MainCamera";
		Camera c = cam.AddComponent<Camera>();
		GameObject spinner = Obj("DemoObject", null, 0, 1, 0);
		spinner.AddComponent<tk2dDemoButtonController>();
		spinner.AddComponent<tk2dDemoReloadController>();
		Art(spinner);
		string[] names = { "SpinLeft", "SpinRight", "StopSpinning", "Reload" };
		for (int i = 0; i < 4; i++) {
			// Buttons at x −3, −1, 1 and 3 (i × 2 − 3). Each sends its own name as the message to
			// DemoObject, seen through Main Camera.
			GameObject b = Obj(names[i], null, i * 2 - 3, -2, 0);
			Box(b, 1.5f, 1, 0.1f, false);
			Art(b);
			tk2dButton t = b.AddComponent<tk2dButton>();
			t.targetObject = spinner;
			t.messageName = names[i];
			t.viewCamera = c;
		}
	}
}
