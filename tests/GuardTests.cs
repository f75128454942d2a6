// The stage guards as the example builds them: Guard1 patrols x 1..7 at z -2.1 (north of the world's lane), Guard2 stands behind the north wall.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own Play, whose constructor empties GameData's cached values, and ends with
/// Clean so that any exception the game prints fails the test.
/// </summary>
public class GuardTests
{
	// The dog steps to (1.8, -0.6): Guard1 sees it on its way back west.
	static readonly string[] InFront = { "move 1 -0.3", "wait 0.6", "move 0 0", "tap Analog" };

	/// <summary>
	/// Reads the private aiStatus field through reflection and compares its ToString text, so
	/// states are matched by name, such as "Red". If the field is renamed, GetField returns null
	/// and the call throws.
	/// </summary>
	static string State(string guard)
	{
		return typeof(Interaction_GuardMan).GetField("aiStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Play.Get<Interaction_GuardMan>(guard)).ToString();
	}

	/// <summary>
	/// Returns once Guard1's state reads "Red"; Until fails the test if that takes more than 600
	/// frames.
	/// </summary>
	static Play SeenByGuard1()
	{
		Play play = Play.Started("c001");
		play.Run(InFront);
		play.Until(() => State("Guard1") == "Red");
		return play;
	}

	[Fact]
	public void Job12_SeenTurnsRedWithAShockThenYellowOutOfSightThenGreen()
	{
		Play play = SeenByGuard1();
		Animation man = Play.Find("Guard1Man").animation;
		SteeringAgentComponent steer = Play.Get<SteeringAgentComponent>("Guard1");
		Assert.NotNull(Play.Find("ShockEffect(Clone)"));
		Assert.True(man.IsPlaying("Alert"));
		Assert.Equal(2.5f, steer.m_maxSpeed);
		Assert.Contains("log: Guard1ManAlertttttt", play.Lines);
		// Walking west takes the dog out of the cone. Within 1.5 s the guard drops to Yellow and
		// the shock effect is destroyed.
		play.Run("move -1 0", "wait 1.5");
		Assert.Equal("Yellow", State("Guard1"));
		Assert.True(man.IsPlaying("RunAtk"));
		Assert.Null(Play.Find("ShockEffect(Clone)"));
		// One more second brings Green, with the top speed back from 2.5 to 1.5.
		play.Run("wait 1");
		Assert.Equal("Green", State("Guard1"));
		Assert.Equal(1.5f, steer.m_maxSpeed);
		Assert.True(man.IsPlaying("Sight"));
		play.Clean();
	}

	[Fact]
	public void Rules_NotSeenWhileDigging()
	{
		Play play = Play.Started("c001");
		play.Run(InFront);
		// Digging starts after the dog has stood still for 3 s in front of the patrol line.
		play.Run("wait 3", "send VeggieDog SetDigging");
		Transform guard = Play.Find("Guard1").transform;
		// Waiting until Guard1 is back west of x 1.5 means it has walked past the dog at x 1.8,
		// where it would otherwise turn Red.
		play.Until(() => guard.position.x < 1.5f);
		Assert.Equal("Green", State("Guard1"));
		play.Clean();
	}

	[Fact]
	public void Rules_NotSeenThroughAWall()
	{
		Play play = Play.Started("c001");
		play.Run("move 0 1", "wait 1", "move 0 0", "tap Analog", "wait 3");
		Vector3 dog = Play.Find("VeggieDog").transform.position;
		FieldOfView fov = Play.Find("Guard2").GetComponentInChildren<FieldOfView>();
		// The dog lies inside the 4-unit, 120° sector, yet the full check is false because the
		// wall blocks the line, so the sector alone never decides sight.
		Assert.True(fov.IsInSector(dog, 4, 120));
		Assert.False(fov.IsPositionInFieldOfView(dog));
		Assert.Equal("Green", State("Guard2"));
		play.Clean();
	}

	[Fact]
	public void Rules_PatrolGoesNodeToNodeAndOneNodeMeansStandThereFacingItsForward()
	{
		Play play = Play.Started("c001");
		Transform guard = Play.Find("Guard1").transform;
		// The three waits prove the back-and-forth walk: first the east end near x 7, then the
		// west end near x 1, then east again past x 2.
		play.Until(() => guard.position.x > 6.85f);
		play.Until(() => guard.position.x < 1.15f);
		play.Until(() => guard.position.x > 2);
		Assert.Equal(-2.1f, guard.position.z, 3);
		Transform stand = Play.Find("Guard2").transform;
		Assert.Equal(new Vector3(0, 0, 4.2f), stand.position);
		// A dot product above 0.999 keeps the two forward vectors within about 2.6° of each other.
		Assert.True(Vector3.Dot(stand.forward, Play.Find("Guard2Node").transform.forward) > 0.999f);
		Assert.True(Play.Find("Guard2Man").animation.IsPlaying("Sight"));
		play.Clean();
	}

	[Fact]
	public void Job13_CaughtWhileRedShowsTheCatchPanelAndItsMenuWorks()
	{
		string[] taps = { "CatchRestart", "CatchSelect", "CatchMenu" }, scenes = { "c001", "SelectStage", "MainMenu" };
		for (int i = 0; i < 3; i++) {
			// Each pass starts a fresh game and taps the button at the same index, so taps[i] must
			// load scenes[i].
			Play play = SeenByGuard1();
			play.Run("wait 5");
			// After five seconds of Red the dog is caught and time is frozen, yet the panel's
			// buttons still answer taps.
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(6.5f, Play.Find("CatchHeader").transform.localPosition.y, 2);
			Assert.Equal(-7, Play.Find(taps[i]).transform.localPosition.y, 2);
			Assert.Contains("scene: " + scenes[i], play.Run("tap " + taps[i], "wait 1.5"));
			play.Clean();
		}
	}

	[Fact]
	public void Job18_TheBarkButtonMakesEveryGuardStopAndAlertUntilShockBarkTime()
	{
		Play play = Play.Started("c001");
		Transform guard = Play.Find("Guard1").transform;
		Assert.Contains("log: Barking", play.Run("tap Bark"));
		Assert.True(Play.Find("VeggieDog").animation.IsPlaying("Bark"));
		// One bark uses up the count, leaving 0, and the button is dimmed to alpha 0.25.
		Assert.Equal(0, Play.Get<GameplayUI>("GamePlay UI").barkCount);
		Assert.Equal(0.25f, Play.Get<tk2dSprite>("Bark").color.a);
		foreach (string name in new[] { "Guard1", "Guard2" }) {
			Assert.True(Play.Get<Interaction_GuardMan>(name).stoping);
			Assert.True(Play.Find(name + "Man").animation.IsPlaying("Alert"));
		}
		float x = guard.position.x;
		play.Run("wait 3");
		// Three seconds after the bark Guard1 has not moved; by four seconds it has stopped
		// holding still and walks again.
		Assert.Equal(x, guard.position.x);
		play.Run("wait 1");
		Assert.False(Play.Get<Interaction_GuardMan>("Guard1").stoping);
		Assert.NotEqual(x, guard.position.x);
		// With the count at 0, a further tap prints no "Barking".
		Assert.DoesNotContain("Barking", play.Run("tap Bark", "wait 1"));
		play.Clean();
	}
}
