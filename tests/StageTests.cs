// The stages c001..c050 as the example builds them: start, moving, hunger, veggies and exit, result, pause, stage ads; then the achievement and time rules.
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Most tests start a stage with Play.Started, which waits out the loading overlay and taps the
/// prompt so that time runs.
/// </summary>
public class StageTests
{

	/// <summary>
	/// Vectors match when they are within 0.01 of each other; the message shows both.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " != " + actual);
	}

	static Vector3 Scale(string name)
	{
		return Play.Find(name).transform.localScale;
	}

	[Fact]
	public void StageStartShowsThePromptFreezesTimeAndATapStartsPlay()
	{
		Play play = new Play("c003");
		play.Run("wait 2");
		// After two seconds the loading overlay is scaled away, the prompt pulses between 0.85 and
		// 1, and time stays frozen at scale 0.
		Near(Vector3.zero, Scale("LoadingBG"));
		Assert.InRange(Scale("TouchStart").x, 0.85f, 1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Mission # 3", Play.Get<TextMesh>("MissionNumber").text);
		play.Run("tap TouchStart", "wait 2");
		Assert.Contains("log: Start Stage", play.Lines);
		Assert.Equal(1, Time.timeScale);
		// Once play starts, the camera zoom is 0 and the camera stands at (0, 10, -6).
		Assert.Equal(0, Play.Get<CameraGamePlay>("Camera").zoom);
		Near(new Vector3(0, 10, -6), Play.Find("Camera").transform.position);
		Near(Vector3.zero, Scale("MissionNumber"));
		Near(new Vector3(115, 10, 0), Play.Find("SideRightUp").transform.position);
		Assert.Null(Play.Find("TouchStart"));
		play.Clean();
	}

	[Fact]
	public void TheDogWalksRunsTurnsAndWallsStopIt()
	{
		Play play = Play.Started("c001");
		GameObject dog = Play.Find("VeggieDog");
		play.Run("move 0 1", "wait 1.5");
		Near(new Vector3(0, 0, 2), dog.transform.position);
		play.Run("move 1 0", "wait 1.5");
		// Walking east, the velocity is 3 along x and the dog faces between 80° and 90°.
		Near(new Vector3(3, 0, 0), dog.rigidbody.velocity);
		Assert.InRange(dog.transform.eulerAngles.y, 80, 90);
		Assert.True(dog.animation.IsPlaying("Run"));
		play.Run("send VeggieDog SetRunning", "wait 0.5");
		// Running doubles the velocity to 6.
		Near(new Vector3(6, 0, 0), dog.rigidbody.velocity);
		// Releasing the stick and tapping the analog area stops the dog and its run clip.
		play.Run("move 0 0", "tap Analog", "wait 0.5");
		Near(Vector3.zero, dog.rigidbody.velocity);
		Assert.False(dog.animation.IsPlaying("Run"));
		play.Clean();
	}

	[Fact]
	public void HungerDrainsTheBarAVeggieRefillsItAndEmptyShowsTheHungryPanel()
	{
		Play play = Play.Started("c002");
		GameplayUI ui = Play.Get<GameplayUI>("GamePlay UI");
		play.Run("wait 30");
		// Thirty seconds drain the bar to about half.
		Assert.InRange(ui.hp.localScale.x, 0.48f, 0.52f);
		play.Run("move 1 0", "wait 0.8", "move 0 0", "tap Analog", "wait 1");
		// Eating the veggie ahead sets barkCount to 2 and brings the bar back up to between 0.75
		// and 0.8.
		Assert.Equal(2, ui.barkCount);
		Assert.InRange(ui.hp.localScale.x, 0.75f, 0.8f);
		play.Run("wait 50");
		// Fifty more seconds empty the bar and slide the hungry panel to y 1.3, with its restart
		// button at -7.
		Assert.Equal(0, ui.hp.localScale.x, 2);
		Assert.Equal(1.3f, Play.Find("HungryBG").transform.localPosition.y);
		Assert.Equal(-7, Play.Find("HungryRestart").transform.localPosition.y);
		play.Clean();
	}

	[Fact]
	public void EveryVeggieOpensTheExitAndTheExitSavesTheClear()
	{
		Play play = Play.Started("c010");
		Exit exit = Play.Get<Exit>("Exit");
		play.Run("move 1 0");
		// An eaten veggie hides at once and goes after 1 s, its sound played out.
		play.Until(() => exit.VeggieCount == 1);
		// The eaten veggie is scaled to zero at once, is still present at 0.9 s and is gone by 1.1
		// s.
		Assert.Equal(Vector3.zero, Scale("Veggie1"));
		play.Run("wait 0.9");
		Assert.NotNull(Play.Find("Veggie1"));
		play.Run("wait 0.2");
		Assert.Null(Play.Find("Veggie1"));
		play.Run("wait 1");
		// After all three veggies the fence is gone, the exit text shows, stars emit and the exit
		// collider becomes a trigger.
		Assert.Equal(3, exit.VeggieCount);
		Assert.Null(Play.Find("Fence"));
		Assert.True(Play.Find("ExitText").renderer.enabled);
		Assert.True(Play.Get<ParticleEmitter>("ParticleStar").emit);
		Assert.True(Play.Find("Collision").collider.isTrigger);
		play.Run("wait 2");
		Assert.True(Play.Get<ExitBox>("ExitBox").isExiting);
		// Clearing stage 10 saves it as 2, opens stage 11, sets ClearStage to 10, records a clear
		// time of 3 to 5 s and earns Thief Dog.
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_10", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Stage_11", 0));
		Assert.Equal(10, PlayerPrefs.GetInt("ClearStage", 0));
		Assert.InRange(PlayerPrefs.GetInt("StageClearTime10", 0), 3, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("Thief Dog", 0));
		play.Clean();
	}

	[Fact]
	public void TheResultCountsTheClearTimeSavesARecordAndNextLoadsTheNextStage()
	{
		Play play = Play.Started("c003");
		play.Run("move 1 0", "wait 5", "wait 4");
		ResultScript result = Play.Get<ResultScript>("Result");
		Assert.InRange(result.time, 3, 5);
		// With 0 minutes the text is zero-padded, so a 4 s time reads "00 : 04".
		string time = string.Format("{0:00} : {1:00}", 0, result.time);
		Assert.Equal("Clear Time    " + time, Play.Get<TextMesh>("ClearTime").text);
		Assert.Equal("Best Time     " + time, Play.Get<TextMesh>("BestTime").text);
		// On a first clear the clear time also becomes the best time, and the record mark shows.
		Assert.Equal(result.time, PlayerPrefs.GetInt("BestTime_c003", 0));
		Near(Vector3.one, Scale("NewRecord"));
		// The result screen holds time at scale 0.
		Assert.Equal(0, Time.timeScale);
		play.Run("tap ResultNext", "wait 1.5");
		Assert.Equal("c004", Application.loadedLevelName);
		play.Clean();
	}

	[Fact]
	public void PauseStopsTimeResumeRunsItAndRestartReloads()
	{
		Play play = Play.Started("c005");
		play.Run("tap Pause", "wait 2");
		Assert.Equal(0, Time.timeScale);
		// While paused, the panel slides to (100, 0, 0), the camera zooms to 1 and time stops;
		// resuming sends the panel to (100, -100, 0).
		Near(new Vector3(100, 0, 0), Play.Find("PausePanel").transform.position);
		Near(Vector3.one, Scale("Resume"));
		Near(Vector3.one, Scale("MissionNumber"));
		Assert.Equal(1, Play.Get<CameraGamePlay>("Camera").zoom);
		play.Run("tap Resume", "wait 2.5");
		Assert.Equal(1, Time.timeScale);
		Near(new Vector3(100, -100, 0), Play.Find("PausePanel").transform.position);
		play.Run("tap Pause", "wait 1.5", "tap PauseRestart", "wait 1.5");
		// Restart reloads c005, so the scene line appears twice, counting the first load by
		// Started.
		Assert.Equal(2, play.Lines.FindAll(l => l == "scene: c005").Count);
		play.Clean();
	}

	[Fact]
	public void StageStartsHideTheBannerAndShowAVideoOnTheSecondAnInterstitialOnTheSixth()
	{
		// The private static load counter carries across scenes and Plays, so it is zeroed by
		// reflection first.
		typeof(GameplayUI).GetField("CountLoad", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		// Boot keeps the ad manager.
		Play play = new Play("Boot");
		// On the first stage start, the banner is hidden.
		Assert.Contains("ads: admob hideBanner True", play.Run("load c001", "wait 2", "tap TouchStart", "wait 1").Split('\n'));
		// The second load shows a video ad, the third to fifth loads show nothing, and the sixth
		// shows an interstitial.
		Assert.Contains("ads: heyzap video show default", play.Run("load c001", "wait 0.1").Split('\n'));
		Assert.DoesNotContain("show", play.Run("load c001", "wait 0.1", "load c001", "wait 0.1", "load c001", "wait 0.1"));
		Assert.Contains("ads: heyzap interstitial show default", play.Run("load c001", "wait 0.1").Split('\n'));
		play.Clean();
	}

	[Fact]
	public void AchievementsAreSavedAndPoppedOnceCollectionsAtTheirGoal()
	{
		Play play = Play.Started("c001");
		APController ap = Play.Get<APController>("Camera");
		ap.UpdateAchieve("Thief Dog");
		ap.UpdateAchieve("Thief Dog");
		// A one-step achievement saves 1 on the first call and pops only once, even when called
		// again.
		Assert.Equal(1, PlayerPrefs.GetInt("Thief Dog", 0));
		Assert.Single(ap.APs);
		ap.UpdateAchieve("Noob!");
		ap.UpdateAchieve("Noob!");
		// This achievement needs four calls: after two it is still 0, and after four it is 1 with
		// its count at 4.
		Assert.Equal(0, PlayerPrefs.GetInt("Noob!", 0));
		ap.UpdateAchieve("Noob!");
		ap.UpdateAchieve("Noob!");
		Assert.Equal(1, PlayerPrefs.GetInt("Noob!", 0));
		Assert.Equal(4, PlayerPrefs.GetInt("Noob!Count", 0));
		Assert.Equal(2, ap.APs.Count);
		play.Run("wait 1");
		// Popups show one at a time, and the first one names Thief Dog.
		Assert.Equal("Thief Dog", ap.APs[0].GetComponent<APPopup>().detail.text);
		// The first popup goes; the next one types its name.
		play.Run("wait 6");
		Assert.Single(ap.APs);
		Assert.Equal("Noob!", ap.APs[0].GetComponent<APPopup>().detail.text);
		play.Clean();
	}

	[Fact]
	public void ClearTimesKeepTheBestAndTheTotalEarnsThreeThresholds()
	{
		Play play = new Play("c001");
		APController ap = Play.Get<APController>("Camera");
		ap.UpdateClearTime(5, 90);
		// A slower 100 keeps the saved 90; a faster 60 replaces it.
		ap.UpdateClearTime(5, 100);
		Assert.Equal(90, PlayerPrefs.GetInt("StageClearTime5", 0));
		ap.UpdateClearTime(5, 60);
		Assert.Equal(60, PlayerPrefs.GetInt("StageClearTime5", 0));
		// Stages 1..50 count; each total is tried on its threshold (not earned) and one below (earned).
		string[] names = { "Call me a snail", "Good Job!", "Legendary Speed" };
		int[] each = { 73, 36, 24 };
		for (int i = 0; i < 3; i++) {
			// The not-earned case runs first, because an earned flag stays 1.
			for (int first = 1; first >= 0; first--) {
				for (int s = 2; s <= 50; s++) {
					PlayerPrefs.SetInt("StageClearTime" + s, each[i]);
				}
				// Stage 1's time is chosen so the total over 50 stages is the threshold plus first
				// minus 1. For i = 0, 49 × 73 = 3577, so stage 1 gets 23 when first is 1, giving
				// exactly 3600 (not earned), then 22 for 3599 (earned).
				PlayerPrefs.SetInt("StageClearTime1", new[] { 3600, 1800, 1200 }[i] - 49 * each[i] - 1 + first);
				ap.CheckClearTime();
				Assert.Equal(1 - first, PlayerPrefs.GetInt(names[i], 0));
			}
		}
		play.Clean();
	}

	// The clear time is 5 s; the saved best is given.
	static ResultScript Finish(int best)
	{
		Play play = Play.Started("c001");
		PlayerPrefs.SetInt("BestTime_c001", best);
		// Starting the result timer, waiting 5.5 s and fading in gives a counted time of 5.
		play.Run("send Result StartGame", "wait 5.5", "send Result FadeIn");
		play.Clean();
		return Play.Get<ResultScript>("Result");
	}

	[Fact]
	public void OnlyAStrictlyBetterTimeIsANewBest()
	{
		// A tie with the saved 5 is no new best; a saved 6 is beaten and replaced by 5.
		ResultScript tie = Finish(5);
		Assert.Equal(5, tie.time);
		Assert.False(tie.isHiScore);
		Assert.Equal(5, PlayerPrefs.GetInt("BestTime_c001", 0));
		ResultScript better = Finish(6);
		Assert.True(better.isHiScore);
		Assert.Equal(5, PlayerPrefs.GetInt("BestTime_c001", 0));
	}
}
