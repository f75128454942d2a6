/*
 * Drives the Intro, MainMenu and Credit scenes with Play commands and checks the resulting
 * transforms, time scale, PlayerPrefs and GameData values. Most tests build a fresh Play, which
 * empties GameData's caches. Seeded PlayerPrefs are written between that and Host.Start, so the
 * scene reads them while it starts. Options reaches the option screen with chosen prefs, and T
 * fetches a transform by object name. Checks on Run's return value see only the lines printed by
 * that call's commands, while Saw searches every line since the Play began.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Intro, MainMenu (screens, options, credits roll, gallery) and Credit, driven as typed into the example.
public class MenuTests
{

	/// <summary>
	/// Throws a NullReferenceException when no active object has that name, because GameObject.Find
	/// then returns null.
	/// </summary>
	static Transform T(string name)
	{
		return Play.Find(name).transform;
	}

	// A fresh game with these saved ints, on the option screen.
	static Play Options(params object[] prefs)
	{
		Play p = new Play();
		// Prefs come as name/value pairs. A float value goes through SetFloat and any other is
		// cast to int, so Options("BGM_VALUE", 1f) writes a float while Options("BGM", 0) writes
		// an int. An odd count or a non-numeric value throws.
		for (int i = 0; i < prefs.Length; i += 2) {
			if (prefs[i + 1] is float) {
				PlayerPrefs.SetFloat((string)prefs[i], (float)prefs[i + 1]);
			} else {
				PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			}
		}
		// The host starts only after the prefs are written, so the menu reads them on its first
		// frames.
		p.Host.Start("MainMenu");
		p.Run("tap touch_to_start", "wait 1.2", "tap Option", "wait 1.2");
		return p;
	}

	[Fact]
	public void IntroPlaysItsClipsInOrderAtHalfSpeedThenLoadsTheMenu()
	{
		Play p = new Play("Intro");
		p.Run("wait 1");
		Assert.Equal(0.5f, Time.timeScale);
		// At time scale 0.5, the first clip has advanced 0.5 s after the one-second wait.
		Assert.Equal(0.5f, Play.Find("Intro1").animation["Intro1"].time, 1);
		Assert.False(Play.Find("Intro2").animation.isPlaying);
		p.Run("wait 1.5");
		Assert.True(Play.Find("Intro2").animation.isPlaying);
		Assert.Null(Play.Find("Intro1"));
		// After 7.5 s (1 + 1.5 + 5) the menu has not loaded; by 10 s it has, and the time scale is
		// back to 1.
		p.Run("wait 5");
		Assert.False(p.Saw("scene: MainMenu"));
		p.Run("wait 2.5");
		Assert.True(p.Saw("scene: MainMenu"));
		Assert.Equal(1f, Time.timeScale);
		p.Clean();
	}

	[Fact]
	public void ATapShowsTheSkipButtonWhichLoadsTheMenuAtOnce()
	{
		Play p = new Play("Intro");
		// Before any tap the skip button is off screen, and a tap on it does nothing.
		Assert.Contains("SkipButton is off screen", p.Run("tap SkipButton"));
		p.Run("tap Intro1", "wait 2");
		Assert.Equal(1f, T("SkipButton").position.x, 3);
		Assert.EndsWith("scene: MainMenu", p.Run("tap SkipButton"));
		p.Clean();
	}

	[Fact]
	public void MenuScreensChangeByTapAndEscapeAndTheCameraFollows()
	{
		Play p = new Play("MainMenu");
		// Runs one command, lets the 1.2 s screen move finish and returns the camera's x, so each
		// screen is identified by where the camera stands.
		System.Func<string, float> x = c => {
			p.Run(c, "wait 1.2");
			return Camera.main.transform.position.x;
		};
		p.Run("tap touch_to_start", "wait 0.3");
		Assert.True(Play.Find("StartScreen").animation.isPlaying);
		p.Run("wait 0.4");
		// A speed of -1 plays the out clip backwards.
		Assert.Equal(-1f, Play.Find("MenuScreen").animation["MenuScreenOut"].speed);
		// The camera x values read: menu 1, collection 2, option -1. Back, BackOption and Escape
		// each return to the menu at 1, and Escape on the menu goes to the start screen at 0.
		Assert.Equal(new float[] { 1, 2, 1, -1, 1, 2, 1, -1, 1, 0 },
			new[] { "wait 0", "tap Collection", "tap Back", "tap Option", "tap BackOption", "tap Collection", "key Escape", "tap Option", "key Escape", "key Escape" }.Select(x));
		// Escape on the start screen keeps the camera at 0 and brings the quit panel down to y 0;
		// QuitNo sends it back to 0.6.
		Assert.Equal(0f, x("key Escape"));
		Assert.Equal(0f, T("QuitGame").position.y, 3);
		x("tap QuitNo");
		Assert.Equal(0.6f, T("QuitGame").position.y, 3);
		x("tap touch_to_start");
		Assert.Contains("open: https://www.facebook.com/ExampleStudioGames", p.Run("tap Facebook"));
		Assert.Contains("scene: SelectStage", p.Run("tap PlayGame", "wait 1"));
		p.Clean();

		p = new Play("MainMenu");
		// In a fresh menu, Escape opens the quit panel and QuitYes ends the host, whose last
		// printed line is "quit".
		Assert.EndsWith("quit", p.Run("key Escape", "wait 1", "tap QuitYes"));
		Assert.True(p.Host.Ended);
		p.Clean();
	}

	[Fact]
	public void SlidersAndMuteSetTheMusicAndAreSavedOnLeaving()
	{
		Play p = Options("BGM", 0, "Tutorial", 0);
		// A hold and release on each slider plane leaves music at 0.8 and effects at 0.2, and the
		// camera's audio follows the music level.
		p.Run("hold PlaneBGM", "release", "hold PlaneSFX", "release", "wait 1");
		Assert.Equal(0.8f, GameData.bgm, 3);
		Assert.Equal(0.2f, GameData.sfx, 3);
		Assert.Equal(0.8f, Camera.main.audio.volume, 3);
		Assert.Equal(-0.07f, T("CrowBGM").localPosition.x, 2);
		// Slider changes stay in GameData until the option screen is left.
		Assert.False(PlayerPrefs.values.ContainsKey("BGM_VALUE"));
		p.Run("tap CheckMute", "wait 0.1");
		Assert.True(Camera.main.audio.mute);
		Assert.True(Play.Find("MuteMark").renderer.enabled);
		// Muting makes GameData.bgm read 0, while the stored level underneath stays 0.8.
		Assert.Equal(0f, GameData.bgm);
		p.Run("tap BackOption");
		// Leaving the screen saves the unmuted levels and the mute flag.
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("BGM_VALUE", 0f), 3);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("SFX_VALUE", 0f), 3);
		Assert.Equal(1, PlayerPrefs.GetInt("MUTE_VALUE", 0));
		// Of the int flags, BGM stays at its seeded 0, SFX reads 1 though it was never seeded, and
		// Tutorial stays at its seeded 0.
		Assert.Equal(new[] { 0, 1, 0 }, new[] { "BGM", "SFX", "Tutorial" }.Select(k => PlayerPrefs.GetInt(k, 0)));
		p.Clean();
	}

	[Fact]
	public void CreditsRollFasterWhileHeldAndGoBackOnLeaving()
	{
		Play p = Options();
		Transform roll = T("CreditRoll");
		float y = roll.position.y;
		p.Run("tap Credit", "wait 2");
		Assert.Equal(0.3f, Camera.main.transform.position.y, 3);
		// Unheld, the roll climbs 0.02 in two seconds.
		Assert.Equal(0.02f, roll.position.y - y, 3);
		float held = roll.position.y;
		p.Run("hold CreditRoll", "wait 1", "release");
		// Held, it climbs 0.04 in one second, four times the unheld rate.
		Assert.Equal(0.04f, roll.position.y - held, 2);
		p.Run("tap BackCredit", "wait 1.2");
		// Leaving by BackCredit puts the roll back at its start height and the camera back to y 0.
		Assert.Equal(y, roll.position.y);
		Assert.Equal(0f, Camera.main.transform.position.y, 3);
		// Escape from the credits also resets the roll and returns to the option state.
		p.Run("tap Credit", "wait 1", "key Escape", "wait 1.2");
		Assert.Equal(y, roll.position.y);
		Assert.Equal(MenuState.Option, Camera.main.GetComponent<MenuController>().state);
		p.Clean();
	}

	[Fact]
	public void GalleryMasksLockedCardsShowsPrizesByRankAndKeepsItsIndexInRange()
	{
		Play p = new Play();
		// The saved achievement flag unlocks the card at index 2 before the gallery builds.
		PlayerPrefs.SetInt("King of Thief", 1);
		p.Host.Start("MainMenu");
		p.Run("tap touch_to_start", "wait 1.2", "tap Collection", "wait 1.2");
		Assert.Equal(17, Object.FindObjectsOfType<Achievement>().Length);
		Achievement locked = Play.Get<Achievement>("APItem_0"), got = Play.Get<Achievement>("APItem_2");
		// A locked card's name is masked with question marks, with the spaces kept.
		Assert.Equal("??? ????? ?????", locked.textName.text);
		Assert.True(locked.Lock.renderer.enabled);
		Assert.DoesNotContain(locked.prize, g => g.renderer.enabled);
		Assert.Equal("King of Thief", got.textName.text);
		Assert.False(got.Lock.renderer.enabled);
		// For the unlocked card, only the second of its three prize images is shown.
		Assert.Equal(new[] { false, true, false }, got.prize.Select(g => g.renderer.enabled));
		APItemGen gen = Play.Get<APItemGen>("Items");
		// Left at index 0 keeps the index and hides the Left button by scaling it to zero.
		p.Run("tap Left", "wait 0.6");
		Assert.Equal(0, gen.current);
		Assert.Equal(Vector3.zero, T("Left").localScale);
		// Eighteen Right taps from 0 stop at 16, the last of 17 cards, so the index never passes
		// the end.
		for (int i = 0; i < 18; i++) {
			p.Run("tap Right", "wait 0.6");
		}
		Assert.Equal(16, gen.current);
		Assert.Equal(Vector3.zero, T("Right").localScale);
		Assert.Equal(Vector3.one, T("Left").localScale);
		// The last card ends centred on the screen, within 0.1.
		Assert.Equal(T("APScreen").position.x, T("APItem_16").position.x, 1);
		p.Clean();
	}

	[Fact]
	public void Stage50sNextRollsTheCreditsShowsTheEndingAndGoesBackToTheMenu()
	{
		Play p = new Play("MainMenu");
		p.Run("load c050");
		p.Run(Play.TapStart);
		// Clearing stage 50 and tapping Next leads to the Credit scene instead of a stage.
		p.Run("move 1 0", "wait 8", "tap ResultNext");
		p.Until(() => Application.loadedLevelName == "Credit");
		p.Run("wait 2");
		Transform credit = T("Credit");
		AudioSource music = Play.Find("CreditScreen").audio;
		Assert.Equal(2f, credit.position.z, 1);
		Assert.Equal(0.5f, music.volume);
		// Holding the credit for one second carries it from z 2 to about z 6.
		p.Run("hold Credit", "wait 1", "release");
		Assert.Equal(6f, credit.position.z, 0);
		// The ending stays hidden and the back button stays off screen until the roll finishes;
		// then the music fades from 0.5 into the range 0.1 to 0.4.
		Assert.Equal(Vector3.zero, T("Ending").localScale);
		Assert.Contains("BackButton is off screen", p.Run("tap BackButton"));
		p.Run("wait 3");
		Assert.Equal(Vector3.one, T("Ending").localScale);
		Assert.InRange(music.volume, 0.1f, 0.4f);
		Assert.Contains("scene: MainMenu", p.Run("tap BackButton", "wait 0.1"));
		p.Clean();
	}

	[Fact]
	public void SceneryDriftsPulsesSwingsAndFades()
	{
		Play p = new Play("MainMenu");
		p.Run("wait 0.1");
		Transform cloud = Play.Get<Cloud>("Clouds").clouds[0].transform, big = T("BigCloud"), tail = T("Tail");
		bool drift = false, respawn = false, bigRespawn = false;
		// 300 steps of 0.02 s watch six seconds of the scene. A cloud must move left and jump back
		// right, and the big cloud must jump back too.
		for (int i = 0; i < 300; i++) {
			float x = cloud.position.x, bx = big.position.x;
			p.Run("wait 0.02");
			drift |= cloud.position.x < x;
			respawn |= cloud.position.x > x;
			bigRespawn |= big.position.x > bx;
			// The tail angle is folded into -180..180, so 355 becomes (355 + 180) % 360 - 180 =
			// -5, and it must stay within about 10° either way.
			Assert.InRange((tail.localEulerAngles.z + 180) % 360 - 180, -10.01f, 10.01f);
		}
		Assert.True(drift && respawn && bigRespawn);
		Assert.NotEqual(Vector3.one, T("touch_to_start").localScale);
		Assert.InRange(T("touch_to_start").localScale.x, 0.9f, 1.1f);
		Assert.InRange(T("Title").localPosition.y, 0.11f, 0.13f);
		// The title bobs near 0.12, within 0.01, and is not resting exactly there.
		Assert.NotEqual(0.12f, T("Title").localPosition.y);
		p.Clean();

		p = new Play("Intro");
		Renderer fade = Play.Find("Fade").renderer;
		p.Run("wait 1");
		float a = fade.material.color.a;
		p.Run("wait 1");
		// In the intro, the fade's alpha falls between one and two seconds.
		Assert.True(fade.material.color.a < a && a < 1);
		p.Clean();
	}

	[Fact]
	public void BalloonTalkShowsOnlyWhenAllStagesAreClear()
	{
		Play p = new Play("MainMenu");
		p.Run("wait 0.1");
		Assert.False(Play.Find("Talk").renderer.enabled);
		// The second Play starts with all fifty stages saved as cleared (2), which shows the talk
		// balloon; the first, with none saved, hides it.
		p = new Play();
		for (int i = 1; i <= 50; i++) {
			PlayerPrefs.SetInt("Stage_" + i, 2);
		}
		p.Host.Start("MainMenu");
		p.Run("wait 0.1");
		Assert.True(Play.Find("Talk").renderer.enabled && Play.Find("Balloon").renderer.enabled);
		p.Clean();
	}

	[Fact]
	public void FindPosPlacesTheCrowsBySavedVolume()
	{
		Play p = Options("BGM_VALUE", 1f, "SFX_VALUE", 0f);
		p.Run("wait 1");
		// Volume 1 puts the music crow at x -0.1, and volume 0 puts the effects crow at 0.05.
		Assert.Equal(-0.1f, T("CrowBGM").localPosition.x, 2);
		Assert.Equal(0.05f, T("CrowSFX").localPosition.x, 2);
		p.Clean();
	}

	[Fact]
	public void GameDataCachesIntsUntilLoadIntAndMuteHidesButKeepsLevels()
	{
		// A new Play empties GameData's caches, so the first GetInt reads the pref.
		new Play();
		PlayerPrefs.SetInt("k", 1);
		Assert.Equal(1, GameData.GetInt("k", 0));
		PlayerPrefs.SetInt("k", 2);
		// GetInt keeps the first value it read; LoadInt reads the pref again and refreshes the
		// cache.
		Assert.Equal(1, GameData.GetInt("k", 0));
		Assert.Equal(2, GameData.LoadInt("k", 0));
		Assert.Equal(2, GameData.GetInt("k", 0));
		GameData.bgm = 0.7f;
		GameData.sfx = 0.3f;
		GameData.mute = 1;
		// With mute set, both levels read 0. SaveOption still writes the stored 0.7 and 0.3, and
		// clearing mute gives 0.7 back.
		Assert.Equal(0f, GameData.bgm + GameData.sfx);
		GameData.SaveOption();
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("BGM_VALUE", 0f));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("SFX_VALUE", 0f));
		GameData.mute = 0;
		Assert.Equal(0.7f, GameData.bgm);
	}
}
