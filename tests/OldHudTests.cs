// Stage c000 with the older GUI HUD (job 22): tap start, the help screen, the 3D pause menu, bark, the help trigger, game over.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts stage c000 fresh. Start taps the prompt, closes the help screen and waits out
/// its fade, leaving the game Playing.
/// </summary>
public class OldHudTests
{
	static readonly string[] Start = { "tap TapStart", "tap HelpExit", "wait 1.5" };

	static CameraController Cam()
	{
		return Play.Get<CameraController>("Camera");
	}

	[Fact]
	public void Job22_ATapStartsPlayAndThe3DPauseMenuActsOnButtonsPressedAndReleasedOnThem()
	{
		Play play = new Play("c000");
		play.Run("wait 1");
		Assert.Equal(GameState.Menu, Cam().gameState);
		// The pause button stays hidden in the Menu state and appears once the prompt is tapped.
		Assert.False(Play.Find("PauseButton").guiTexture.enabled);
		play.Run("tap TapStart", "wait 0.5");
		Assert.NotNull(Play.Find("HelpScreen"));
		Assert.True(Play.Find("PauseButton").guiTexture.enabled);
		// the help screen fades in and holds the game until its exit is touched
		Assert.InRange(Play.Find("HelpImage").guiTexture.color.a, 0.45f, 0.5f);
		Assert.Equal(GameState.Pause, Cam().gameState);
		play.Run("tap HelpExit", "wait 0.5");
		Assert.InRange(Play.Find("HelpImage").guiTexture.color.a, 0, 0.05f);
		play.Run("wait 1");
		Assert.Null(Play.Find("HelpScreen"));
		Assert.Null(Play.Find("TapStart"));
		Assert.Equal(GameState.Playing, Cam().gameState);

		play.Run("tap PauseButton", "wait 0.5");
		Assert.Equal(GameState.Pause, Cam().gameState);
		Assert.InRange(Play.Find("PauseBG").renderer.material.color.a, 0.99f, 1);
		Assert.False(Play.Find("PauseButton").guiTexture.enabled);
		// pressed on one button, released on another: nothing
		string moved = play.Run("hold PauseResume", "hold ResultAgain", "release", "hold ResultMenu", "hold PauseResume", "release", "wait 0.5");
		// Neither press landed on the button it was released on, so no scene loads and the pause
		// menu stays.
		Assert.DoesNotContain("scene:", moved);
		Assert.NotNull(Play.Find("PauseMenu(Clone)"));
		// After the release, the button is no longer marked as begun.
		Assert.False(Play.Get<Button3D>("PauseResume").isBegin);
		play.Run("tap PauseResume", "wait 0.5");
		Assert.InRange(Play.Find("PauseBG").renderer.material.color.a, 0, 0.01f);
		play.Run("wait 1");
		Assert.Null(Play.Find("PauseMenu(Clone)"));
		Assert.Equal(GameState.Playing, Cam().gameState);
		Assert.True(Play.Find("PauseButton").guiTexture.enabled);

		// Each pause menu button loads its scene: Again reloads c000, Menu goes to MainMenu and
		// Select goes to SelectStage.
		Assert.Contains("scene: c000", play.Run("tap PauseButton", "wait 0.5", "tap ResultAgain", "wait 0.5"));
		play.Run(Start);
		Assert.Contains("scene: MainMenu", play.Run("tap PauseButton", "wait 0.5", "tap ResultMenu", "wait 0.5"));
		// Start expects c000's prompt, so the stage is loaded again after the trip to the menu.
		play.Run("load c000");
		play.Run(Start);
		Assert.Contains("scene: SelectStage", play.Run("tap PauseButton", "wait 0.5", "tap ResultSelect", "wait 0.5"));
		play.Clean();
	}

	[Fact]
	public void Job22_TheBarkButtonCountsDownAndTheHelpTriggerPlaysItsClips()
	{
		Play play = new Play("c000");
		play.Run(Start);
		BarkButton bark = Play.Get<BarkButton>("BarkButton");
		GameObject dog = Play.Find("VeggieDog");
		play.Run("tap BarkButton", "tap BarkButton");
		Assert.True(dog.animation.IsPlaying("Bark"));
		// Two taps in quick succession leave the count at 2; another a second later takes it to 1.
		Assert.Equal(2, bark.Count);
		play.Run("wait 1", "tap BarkButton");
		Assert.Equal(1, bark.Count);
		// GameData's int cache holds 2 for the saved bark achievement count.
		Assert.Equal(2, GameData.GetInt("Super BarkCount", 0));

		Animation help = Play.Find("HelpPopup").animation;
		// Walking south into the help trigger plays its in clip; walking back north plays its out
		// clip.
		play.Run("wait 1", "move 0 -1", "wait 0.6");
		Assert.True(help.IsPlaying("t0in"));
		play.Run("move 0 1", "wait 0.6");
		Assert.True(help.IsPlaying("t0out"));
		// Every veggie opens the fence; c000 has no exit box to hand a result to.
		play.Run("move 1 0", "wait 5");
		Assert.Null(Play.Find("Fence"));
		Assert.True(Play.Find("VeggieDog").transform.position.x > 11);
		play.Clean();
	}

	[Fact]
	public void Job22_AnEmptyHPBarBringsTheGameOverMenuWhoseNextLoadsC001()
	{
		Play play = new Play("c000");
		play.Run(Start);
		// Setting HP to 0 ends the game within two seconds. The GUI bar and bark button are
		// hidden, and the stomach ache count is saved as 1.
		play.Run("send HPBar SetHP 0", "wait 2");
		Assert.NotNull(Play.Find("GameOver(Clone)"));
		Assert.Equal(GameState.GameOver, Cam().gameState);
		Assert.False(Play.Find("BarkButton").guiTexture.enabled);
		Assert.False(Play.Find("HPBar").guiTexture.enabled);
		Assert.Equal(1, GameData.GetInt("Stomach AcheCount", 0));
		// Next on the game over menu loads c001.
		Assert.Contains("scene: c001", play.Run("tap ResultNext", "wait 0.5"));
		play.Clean();
	}
}
