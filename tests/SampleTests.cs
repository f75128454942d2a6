/*
 * Checks FieldOfView and FieldOfViewHelper in the DetectSample scene, and the tk2d demo's spin
 * buttons. Cone starts the sample with its player tween off and returns the cone. The rule checks
 * then call IsInSector and IsPositionInFieldOfView on fixed points against the scene's wall. The
 * detection check instead lets the player walk and samples the label, the cone texture and the
 * exclamation mark after each wait.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The DetectSample sight-cone sample and the tk2d demo.
public class SampleTests
{
	// The sample with its walking player kept still: the cone at the origin faces +Z (90°, radius 10), the wall at (0,0,4).
	static FieldOfView Cone()
	{
		Play play = new Play("DetectSample");
		// Turned off before the first frame, so the tween never starts.
		Play.Find("Player").GetComponent<iTweenEvent>().playAutomatically = false;
		play.Run("wait 0.2");
		return Play.Get<FieldOfView>("FieldOfView");
	}

	[Fact]
	public void Job27_DetectedInTheConeNotOutsideOrBehindTheWall()
	{
		Play play = new Play("DetectSample");
		List<string> seen = new List<string>();
		// the player walks from (-5,0,8) along +X: in the cone, behind the wall, in the cone, out of it
		foreach (string wait in new[] { "wait 1", "wait 5", "wait 3", "wait 5" }) {
			play.Run(wait);
			// Each sample reads as label, texture and then grown or flat; the mark counts as grown
			// once its y scale passes 5.
			seen.Add(Play.Get<TextMesh>("Label").text + " " + Play.Find("FieldOfView").renderer.material.mainTexture.name + " " + (Play.Find("ExclamationMark").transform.localScale.y > 5 ? "grown" : "flat"));
		}
		Assert.Equal(new[] { "Detected ! red grown", "Not detected. green flat", "Detected ! red grown", "Not detected. green flat" }, seen);
		play.Clean();
	}

	[Fact]
	public void Rules_IsInSector()
	{
		FieldOfView fov = Cone();
		// (3,0,5) is about 31° off +Z, inside the 45° half-angle. (5,0,3) is about 59°, outside
		// 90° but inside 120°. (0,0,11) is past radius 10.
		Assert.True(fov.IsInSector(new Vector3(3, 0, 5), 10, 90));
		Assert.False(fov.IsInSector(new Vector3(5, 0, 3), 10, 90));
		Assert.False(fov.IsInSector(new Vector3(0, 0, 11), 10, 90));
		Assert.True(fov.IsInSector(new Vector3(5, 0, 3), 10, 120));
	}

	[Fact]
	public void Rules_HeightBandOfIsPositionInFieldOfView()
	{
		FieldOfView fov = Cone();
		Vector3 high = new Vector3(-4, 3, 8);
		Assert.True(fov.IsPositionInFieldOfView(high));
		// The default band accepts y 3; a -2..2 band rejects 3 and -3 and accepts 1.5.
		Assert.False(fov.IsPositionInFieldOfView(high, -2, 2));
		Assert.True(fov.IsPositionInFieldOfView(new Vector3(-4, 1.5f, 8), -2, 2));
		Assert.False(fov.IsPositionInFieldOfView(new Vector3(-4, -3, 8), -2, 2));
	}

	[Fact]
	public void Rules_APointBehindAStaticCollisionObjectIsHidden()
	{
		FieldOfView fov = Cone();
		// (0,0,3) lies in front of the wall at z 4 and is seen, while (0,0,6) is hidden. The line
		// to (1.5,0,8) crosses z 4 at x 0.75, still on the wall.
		Assert.True(fov.IsPositionInFieldOfView(new Vector3(0, 0, 3)));
		Assert.False(fov.IsPositionInFieldOfView(new Vector3(0, 0, 6)));
		Assert.False(fov.IsPositionInFieldOfView(new Vector3(1.5f, 0, 8)));
	}

	[Fact]
	public void Rules_FieldOfViewHelperFoldsAngles()
	{
		Vector3 fwd = Vector3.forward, up = Vector3.up;
		Assert.Equal(45, FieldOfViewHelper.ContAngle(fwd, new Vector3(1, 0, 1), up), 3);
		// ContAngle measures clockwise about up over 0..360, so (-1,0,1) gives 315. ContAngle180
		// folds that to -45, and folds (-√3,0,-1), at 240, to -120.
		Assert.Equal(315, FieldOfViewHelper.ContAngle(fwd, new Vector3(-1, 0, 1), up), 3);
		Assert.Equal(-45, FieldOfViewHelper.ContAngle180(fwd, new Vector3(-1, 0, 1), up), 3);
		Assert.Equal(-120, FieldOfViewHelper.ContAngle180(fwd, new Vector3(-(float)System.Math.Sqrt(3), 0, -1), up), 3);
		float nearEdge = FieldOfViewHelper.ContAngle(fwd, Quaternion.AngleAxis(-0.01f, up) * fwd, up);
		// A direction 0.01° anticlockwise comes back slightly below 0, not near 360.
		Assert.InRange(nearEdge, -0.02f, 0f);
	}

	[Fact]
	public void Job28_Tk2dButtonsSpinStopAndReload()
	{
		Play play = new Play("tk2dDemo");
		Transform demo = Play.Find("DemoObject").transform;
		play.Run("tap SpinLeft", "wait 5");
		// Spinning left for 5 s reaches about 20°, a rate near 4°/s; spinning right for 10 s takes
		// 40° off, to 340.
		Assert.InRange(demo.eulerAngles.y, 19, 21);
		play.Run("tap SpinRight", "wait 10");
		Assert.InRange(demo.eulerAngles.y, 339, 341);
		play.Run("tap StopSpinning", "wait 5");
		float stopped = demo.eulerAngles.y;
		play.Run("wait 5");
		Assert.Equal(stopped, demo.eulerAngles.y);
		// Reload restarts the scene with the object back at 0°.
		Assert.Contains("scene: tk2dDemo", play.Run("tap Reload"));
		Assert.Equal(0, Play.Find("DemoObject").transform.eulerAngles.y, 3);
		play.Clean();
	}
}
