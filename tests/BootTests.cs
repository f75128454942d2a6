// The Boot scene as the example builds it: device checks, ads, cross-promotion, analytics, banner camera, AC popup.
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests
{
	/// <summary>
	/// Compared as the string Rect.ToString gives, two decimals each: the viewport spans x 0.04 to
	/// 0.96 and y 0 to 0.92, leaving 0.08 of the screen height unused at the top.
	/// </summary>
	const string Banner = "(x:0.04, y:0.00, width:0.92, height:0.92)";

	static Play Boot()
	{
		Play play = new Play("Boot");
		// A tenth of a second of play, so the scene's startup has run before anything is checked.
		play.Run("wait 0.1");
		return play;
	}

	// Behind the checks: MainMenu's MenuController starts time again.
	static Play Behind()
	{
		Play play = Boot();
		play.Run("load MainMenu", "wait 0.5");
		return play;
	}

	[Fact]
	public void BothDeviceChecksRefuseStopTimeAndCloseQuits()
	{
		Play play = Boot();
		// The last line naming each check is taken, so the refusal must be what each check shows
		// in the end.
		Assert.Contains("gui: Device ID Invalid.", play.Lines.Last(l => l.Contains("Device ID")));
		Assert.Contains("gui: BRARIBEX customer only.", play.Lines.Last(l => l.Contains("BRARIBEX")));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// The tap's output is split into lines, and exactly one of them must be quit.
		Assert.Single(play.Run("tap Close").Split('\n'), l => l == "quit");
		Assert.True(play.Host.Ended);
		play.Clean();
	}

	[Fact]
	public void LunarAdmobStartsTheBannerAndTheAndroidSideReachesTheAdActivity()
	{
		Play play = Boot();
		Assert.True(play.Saw("ads: admob createBanner YOUR_ADMOB_BANNER_UNIT_ID smartBanner TopCenter"));
		Assert.True(play.Saw("ads: heyzap video fetch default"));
		Assert.True(play.Saw("ads: heyzap start YOUR_HEYZAP_PUBLISHER_ID 0"));
		Assert.Contains("ads: AdMobTestActivity.EnableAds()", play.Run("send AdsControl EnableAds"));
		Assert.Contains("ads: AdMobTestActivity.DisableAds()", play.Run("send AdsControl DisableAds"));
		play.Run("load Intro");
		// The ad object must outlive the scene load: both its static cur and an object found by
		// its name are checked.
		Assert.True(LunarAdmob.cur != null && Play.Find("LunarAdmob") != null);
		play.Clean();
	}

	[Fact]
	public void SpaceShowsTheCrossPromotionWhoseAdsOpenTheirUrlsAndCloseHidesIt()
	{
		Play play = Behind();
		Assert.True(play.Saw("ads: cross-promotion ad 1 on Ad2: http://ads.example/cat-climb"));
		Assert.Equal("Ad1 is off screen", play.Run("tap Ad1"));
		play.Run("key Space", "wait 1");
		// Ad numbers and objects cross: the log puts ad 1 on Ad2, whose tap opens that same
		// cat-climb link, while Ad1 opens dog-dash.
		Assert.Equal("open: http://ads.example/dog-dash", play.Run("tap Ad1"));
		Assert.Equal("open: http://ads.example/cat-climb", play.Run("tap Ad2"));
		play.Run("tap CloseAds", "wait 1");
		Assert.False(CrossPromotionManager.cur.isShowCrossPromotion);
		Assert.Equal("Ad2 is off screen", play.Run("tap Ad2"));
		play.Clean();
	}

	[Fact]
	public void AnalyticsIdsAreSetBeforeStartAndOtherCamerasLeaveRoomForTheBanner()
	{
		Play play = Boot();
		Assert.True(play.Saw("ads: analytics start UA-XXXXXXXX-X VeggieDog Android"));
		Assert.Equal(Banner, Play.Get<Camera>("PromoCamera").rect.ToString());
		Assert.Equal(new Rect(0, 0, 1, 1).ToString(), Play.Get<Camera>("BannerCamera").rect.ToString());
		// Cameras of later scenes are checked a tenth of a second after each load and must get the
		// same viewport.
		play.Run("load MainMenu", "wait 0.1");
		Assert.Equal(Banner, Play.Get<Camera>("Main Camera").rect.ToString());
		play.Run("load SelectStage", "wait 0.1");
		Assert.Equal(Banner, Play.Get<Camera>("Camera").rect.ToString());
		play.Clean();
	}

	[Fact]
	public void TheAcPopupShowsEachQueuedTextInTurn()
	{
		Play play = Boot();
		play.Run("send ACPopup CallAC First", "send ACPopup CallAC Second", "wait 2");
		TextMesh text = Play.Find("ACText").GetComponent<TextMesh>();
		// Two seconds after both texts are sent, only the first shows, at full scale; the second
		// follows by 3.5 seconds.
		Assert.Equal("First", text.text);
		Assert.Equal(Vector3.one, text.transform.localScale);
		play.Run("wait 1.5");
		Assert.Equal("Second", text.text);
		play.Clean();
	}
}
