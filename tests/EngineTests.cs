using System.Collections.Generic;
using UnityEngine;
using Xunit;

// A scene built in the test from the game's own scripts: the dog walks into a veggie.
public class EngineTests
{
	static Exit exit;
	static GameObject fence, mover;

	static void VeggieScene()
	{
		GameObject cam = new GameObject("Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		APController ap = cam.AddComponent<APController>();
		ap.APs = new List<GameObject>();
		GameObject popup = new GameObject("APPopup");
		APPopup text = popup.AddComponent<APPopup>();
		text.detail = new GameObject("detail").AddComponent<TextMesh>();
		text.detail.transform.parent = popup.transform;
		Animation anim = popup.AddComponent<Animation>();
		anim.playAutomatically = false;
		AnimationClip inClip = new AnimationClip("APPopupIn", 0.5f);
		inClip.AddEvent(new AnimationEvent { time = 0.5f, functionName = "StartText" });
		AnimationClip outClip = new AnimationClip("APPopupOut", 0.5f);
		outClip.AddEvent(new AnimationEvent { time = 0.5f, functionName = "EndText" });
		anim.AddClip(inClip, inClip.name);
		anim.AddClip(outClip, outClip.name);
		Engine.Prefab(popup);
		ap.prefabAPPopup = popup;

		GameObject dog = new GameObject("VeggieDog");
		dog.tag = "Player";
		dog.AddComponent<BoxCollider>();
		dog.AddComponent<Rigidbody>().velocity = new Vector3(2, 0, 0);

		GameObject veggie = new GameObject("Carrot");
		veggie.tag = "Veggie";
		veggie.transform.position = new Vector3(2, 0, 0);
		veggie.AddComponent<BoxCollider>().isTrigger = true;
		veggie.AddComponent<AudioSource>();
		veggie.AddComponent<Veggie>();

		new GameObject("ParticleStar").AddComponent<ParticleEmitter>();
		fence = new GameObject("Fence");
		fence.transform.position = new Vector3(9, 0, 0);
		exit = new GameObject("Exit").AddComponent<Exit>();
		exit.fence = fence;
		exit.CollisionBox = new GameObject("Collision");
		exit.CollisionBox.AddComponent<BoxCollider>();

		mover = new GameObject("Timer");
		mover.AddComponent<DestroyTimer>().time = 100;
		iTween.MoveTo(mover, iTween.Hash("x", 3, "time", 1, "oncomplete", "DestroyTrigger"));
	}

	[Fact]
	public void EatingTheOnlyVeggieOpensTheExitAndEarnsTheFirstTaste()
	{
		Play play = new Play();
		Engine.RegisterScene("Veggie", VeggieScene);
		play.Host.Start("Veggie");
		play.Run("wait 0.7");

		Assert.Equal(1, exit.VeggieCount);
		Assert.True(exit.End);
		Assert.True(exit.CollisionBox.collider.isTrigger);
		Assert.True(GameObject.Find("ParticleStar").particleEmitter.emit);
		Assert.Equal(fence.transform.position, GameObject.Find("ParticleStar").transform.position);
		Assert.Null(GameObject.Find("Carrot"));
		Assert.True(fence == null);
		Assert.Equal(1, PlayerPrefs.GetInt("The First Taste", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("VegetarianismCount", 0));

		play.Run("wait 1");
		Assert.True(mover == null);
		Assert.Equal("The First Taste", GameObject.Find("APPopup(Clone)").GetComponent<APPopup>().detail.text);
		play.Run("wait 6");
		Assert.Null(GameObject.Find("APPopup(Clone)"));
		Assert.DoesNotContain(play.Lines, l => l.StartsWith("exception"));
	}
}
