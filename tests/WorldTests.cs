// The stage world as the example builds it: power-ups, doors and switches, warp portals (in the lane at z -5, beyond the guards' sight), scenery and effects.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives stage c001 end to end through Play: each test opens the stage, feeds scripted move, wait
/// and tap commands, and then checks component flags, renderers, particle emitters and saved
/// PlayerPrefs counts at chosen moments before calling Clean. The Dog and Shown helpers look
/// objects up by name on every call, so they read the current scene. The waits are set against item
/// durations, door timers and portal delays in the stage, so changing those values breaks these
/// checks.
/// </summary>
public class WorldTests
{
	/// <summary>
	/// Looked up on each access, not cached.
	/// </summary>
	static GameObject Dog
	{
		get { return Play.Find("VeggieDog"); }
	}

	static bool Shown(string name)
	{
		// Visibility is judged by renderer.enabled, not by whether the object is active.
		return Play.Find(name).renderer.enabled;
	}

	[Fact]
	public void RunAndDigItemsLastTheirTimeAndAreCounted()
	{
		Play play = Play.Started("c001");
		PlayerStatus status = Dog.GetComponent<PlayerStatus>();
		play.Run("move -1 0", "wait 1");
		Assert.True(status.isRunning);
		Assert.True(Play.Get<ParticleEmitter>("RunStars").emit);
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<ParticleEmitter>(), e => e.name == "GetEffect(Clone)" && e.emit);
		// A default of 0 makes a missing key count as no pickup.
		Assert.Equal(1, PlayerPrefs.GetInt("Lightning PawCount", 0));
		play.Run("move 0 1", "wait 0.7");
		Assert.True(status.isDigging);
		Assert.True(Shown("DiggingDog"));
		Assert.False(Shown("Body") || Shown("Head"));
		Assert.Equal(1, PlayerPrefs.GetInt("Diggy DogCount", 0));
		Assert.Null(Play.Find("ItemRun"));
		// The dig state still holds 4.5 s after the dig move starts (0.7 + 3.8) and is gone by 5.3
		// s, which brackets its duration.
		play.Run("wait 3.8");
		Assert.True(status.isDigging);
		play.Run("wait 0.8");
		Assert.False(status.isRunning || status.isDigging || Play.Get<ParticleEmitter>("RunStars").emit || Shown("DiggingDog"));
		Assert.True(Shown("Body") && Shown("Head"));
		play.Clean();
	}

	[Fact]
	public void SwitchTogglesHoldAndTimerCloseAfterLeavingAndGuardsReplan()
	{
		Play play = Play.Started("c001");
		// Guard1 walks east to its far node; the door's re-plan turns it back west.
		Transform guard = Play.Find("Guard1").transform;
		// An x above 0.9 means heading nearly due east before any switch is pressed.
		Assert.True(guard.forward.x > 0.9f);
		GameObject door = Play.Find("Door");
		Assert.True(door.collider.enabled);
		play.Run("move 0 -1", "wait 2.2");
		Assert.False(door.activeInHierarchy);
		Assert.False(door.collider.enabled);
		Assert.True(guard.forward.x < 0);
		play.Run("move 0 1", "wait 0.45", "move 0 -1", "wait 0.5");
		Assert.True(door.activeInHierarchy);
		// The collider comes back later than the door becomes active, so it is checked after a
		// further 0.8 s.
		play.Run("wait 0.8");
		Assert.True(door.collider.enabled);

		SwitchForDoor hold = Play.Get<SwitchForDoor>("SwitchHold");
		play.Run("move 1 0", "wait 0.8", "move 0 0", "tap Analog", "wait 1");
		Assert.False(door.activeInHierarchy);
		play.Run("move 1 0");
		// After the dog leaves the hold switch, the door must stay open at 0.05 s and be closed by
		// 0.15 s.
		play.Until(() => hold.pushCount == 0);
		play.Run("move 0 0", "tap Analog", "wait 0.05");
		Assert.False(door.activeInHierarchy);
		play.Run("wait 0.1");
		Assert.True(door.activeInHierarchy);

		SwitchForDoor timer = Play.Get<SwitchForDoor>("SwitchTimer");
		play.Run("wait 1", "move 1 0", "wait 0.5", "move 0 0", "tap Analog", "wait 1");
		Assert.Equal(1, timer.pushCount);
		Assert.False(door.activeInHierarchy);
		play.Run("move -1 0");
		play.Until(() => timer.pushCount == 0);
		// Checks one tenth of a second either side of the timer. With a timer of 3, the door is
		// still open at 2.9 s and closed at 3.1 s.
		play.Run("move 0 0", "tap Analog", "wait " + (timer.timer - 0.1f));
		Assert.False(door.activeInHierarchy);
		play.Run("wait 0.2");
		Assert.True(door.activeInHierarchy);
		play.Clean();
	}

	// The dog steps out of the arrival portal WarpA and back in.
	static void OutAndBackIn(Play play)
	{
		Dog.transform.position = new Vector3(8, 0, 0);
		play.Run("wait 0.1");
		Dog.transform.position = new Vector3(8, 0, -5);
		play.Run("wait 0.1");
	}

	[Fact]
	public void PortalsWarpToTheirPairWhichWaitsItsDelay()
	{
		Play play = Play.Started("c001");
		WarpPortal from = Play.Get<WarpPortal>("WarpB"), to = Play.Get<WarpPortal>("WarpA");
		play.Run("move -1 -1");
		play.Until(() => from.warping);
		Assert.True(Dog.animation.IsPlaying("WarpIn"));
		play.Run("move 0 0", "tap Analog", "wait 1.2");
		// Precision 1: 1.2 s in, the dog is still near WarpB's x of -2.
		Assert.Equal(-2, Dog.transform.position.x, 1);
		play.Run("wait 0.1");
		Assert.Equal(new Vector3(8, 0, -5), Dog.transform.position);
		Assert.True(Dog.animation.IsPlaying("WarpOut"));
		// The arrival portal is not ready at once, so it does not send the dog straight back.
		Assert.False(to.portalReady);
		// Out and back in before its delay: nothing.
		play.Run("wait 1.3");
		OutAndBackIn(play);
		Assert.False(to.warping);
		// Together these bound the re-arm delay: it is not ready 1.5 s after arrival (1.3 + 0.2)
		// and is ready by 2.0 s.
		play.Run("wait 0.5");
		Assert.True(to.portalReady);
		OutAndBackIn(play);
		Assert.True(to.warping);
		play.Run("wait 1.3");
		Assert.Equal(new Vector3(-2, 0, -5), Dog.transform.position);
		play.Clean();
	}

	[Fact]
	public void ItemsBobAndSpinFadesFadeTimedObjectsGoAndFireworksThrowTrails()
	{
		// Trails are gathered before TouchStart is tapped below.
		Play play = new Play("c001");
		play.Run("wait 2");
		Rigidbody[] trails = UnityEngine.Object.FindObjectsOfType<Rigidbody>().Where(r => r.name == "Trail(Clone)").ToArray();
		Assert.InRange(trails.Length, 3, 5);
		Transform item = Play.Find("ItemRun").transform, ring = Play.Find("Ring").transform, flag = Play.Find("Flag").transform;
		Renderer fade = Play.Find("Fade").renderer;
		play.Run("tap TouchStart", "wait 1");
		float y = item.position.y, turn = item.eulerAngles.y, ringY = ring.position.y, swing = flag.localEulerAngles.z;
		// No trail still sits at (11, 3, 0).
		Assert.All(trails, t => Assert.NotEqual(new Vector3(11, 3, 0), t.transform.position));
		Assert.False(Play.Get<ParticleEmitter>("Blast(Clone)").emit);
		Assert.InRange(fade.material.color.a, 0.1f, 0.9f);
		play.Run("wait 0.5");
		Assert.NotEqual(y, item.position.y);
		Assert.InRange(item.position.y, -0.25f, 0.25f);
		Assert.NotEqual(turn, item.eulerAngles.y);
		Assert.NotEqual(ringY, ring.position.y);
		Assert.NotEqual(swing, flag.localEulerAngles.z);
		// Unity's == null is true for destroyed objects, so every trail is gone 1.5 s after it was
		// gathered.
		Assert.All(trails, t => Assert.True(t == null));
		Assert.Null(Play.Find("Blast(Clone)"));
		play.Run("wait 2.5");
		// Fade is partly transparent 1 s after the tap and removed by 4 s.
		Assert.Null(Play.Find("Fade"));
		play.Clean();
	}
}
