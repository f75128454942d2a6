/*
 * Covers stage select, the first cut-scene, progress saved to a file, GameData's stage list and
 * ExitBox's unlock rules. Stage state lives in ints named Stage_1 to Stage_50, where 2 is cleared,
 * 1 open and 0 locked. SetStages writes them, and Marks counts the lock or clear marks that the
 * select screen clones. The save-file check runs two Plays against one temp file, the second
 * reading what the first saved before quitting.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Stage select, the stage-1 cut-scene, saved progress, and the stage rules of GameData and ExitBox.
public class SelectTests
{
	// Walks the started stage's dog through its veggies into the exit.
	static readonly string[] Clear = { "move 1 0", "wait 4" };

	/// <summary>
	/// For example, SetStages(3, 4) saves stages 1 to 3 as 2, stage 4 as 1 and the rest as 0; an
	/// open value of 0 matches no stage.
	/// </summary>
	static void SetStages(int clear, int open)
	{
		for (int i = 1; i <= 50; i++) {
			PlayerPrefs.SetInt("Stage_" + i, i <= clear ? 2 : i == open ? 1 : 0);
		}
	}

	static int Marks(string name)
	{
		return Object.FindObjectsOfType<Transform>().Count(t => t.name == name + "(Clone)");
	}

	[Fact]
	public void Job8_StageSelect()
	{
		Play play = new Play("SelectStage");
		play.Run("wait 0.1");
		// A fresh save opens stage 1 and locks stage 50, giving 49 lock marks, the last placed on
		// Page2.
		Assert.Equal(1, PlayerPrefs.GetInt("Stage_1", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("Stage_50", -1));
		Assert.Equal(49, Marks("Lock"));
		Assert.Equal(Play.Find("Page2").transform, Object.FindObjectsOfType<Transform>().Last(t => t.name == "Lock(Clone)").parent);

		play.Run("tap Right", "wait 1");
		// Each page moves the camera by 20 in x.
		Assert.Equal(20, Play.Find("Camera").transform.position.x);
		Assert.Equal("Page 2/2", Play.Get<GUIText>("Page").text);
		// Right on the last page does nothing, so one Left lands on page 1.
		play.Run("tap Right", "tap Left", "wait 1");
		Assert.Equal("Page 1/2", Play.Get<GUIText>("Page").text);
		Assert.Equal(0, Play.Find("Camera").transform.position.x);
		// Tapping the locked c002 loads nothing; c001 goes through the cut-scene first.
		Assert.DoesNotContain("scene:", play.Run("tap c002", "wait 0.1"));
		Assert.Contains("scene: CutScene", play.Run("tap c001", "wait 0.1"));

		PlayerPrefs.SetInt("Stage_3", 1);
		play.Run("load SelectStage", "wait 0.1");
		// Opening stage 3 by pref leaves 48 locks after the screen reloads.
		Assert.Equal(48, Marks("Lock"));
		Assert.Contains("scene: c003", play.Run("tap c003", "wait 0.1"));
		play.Run("load SelectStage");
		Assert.Contains("scene: MainMenu", play.Run("tap BackButton", "wait 0.1"));
		play.Run("load SelectStage");
		Assert.Contains("scene: MainMenu", play.Run("key Escape", "wait 0.1"));
		play.Clean();
	}

	[Fact]
	public void Job9_CutSceneFadesToSecondCutThenStage1()
	{
		Play play = new Play("CutScene");
		play.Run("wait 0.1");
		PlayMakerFSM fsm = Play.Get<PlayMakerFSM>("Camera");
		Assert.False(Play.Find("02").renderer.enabled);
		play.Run("wait 4.5");
		Assert.Equal("CutScene", Application.loadedLevelName);
		// By this point the camera has moved to the second cut at x 20.
		Assert.Equal(20, fsm.transform.position.x);
		Assert.False(Play.Find("01").renderer.enabled);
		Assert.True(Play.Find("02").renderer.enabled);
		// About ten seconds in, the cut-scene hands over to c001.
		Assert.Contains("scene: c001", play.Run("wait 5"));

		play.Run("load SelectStage", "load CutScene");
		// The skip button is off screen until a cut is tapped.
		Assert.Contains("off screen", play.Run("tap SkipButton"));
		Assert.Contains("scene: c001", play.Run("tap 01", "wait 1", "tap SkipButton", "wait 0.1"));
		play.Clean();
	}

	[Fact]
	public void Job30_ProgressAndOptionsKeptAcrossRuns()
	{
		string path = Path.Combine(Path.GetTempPath(), "select-job30.txt");
		// Deleted first so the run starts with no saved prefs.
		File.Delete(path);
		Play run1 = new Play();
		PlayerPrefs.Load(path);
		run1.Run("load SelectStage", "wait 0.1", "load c001");
		run1.Run(Play.TapStart.Concat(Clear).ToArray());
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_1", 0));
		GameData.bgm = 0.3f;
		GameData.mute = 1;
		GameData.SaveOption();
		// The first run clears stage 1 and saves options before quitting; the second run reads the
		// same file.
		run1.Run("quit");
		run1.Clean();

		Play run2 = new Play();
		PlayerPrefs.Load(path);
		run2.Run("load SelectStage", "wait 0.1");
		Transform clear = Object.FindObjectsOfType<Transform>().Single(t => t.name == "Clear(Clone)");
		// The clear mark sits at the stage button, offset by (0.3, 0.3, -1).
		Assert.Equal(Play.Find("c001").transform.position + new Vector3(0.3f, 0.3f, -1), clear.position);
		// With stage 1 cleared and stage 2 open, 48 locks remain.
		Assert.Equal(48, Marks("Lock"));
		GameData.LoadOption();
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("BGM_VALUE", 0f));
		Assert.Equal(1, GameData.mute);
		Assert.Contains("scene: c002", run2.Run("tap c002", "wait 0.1"));
		run2.Clean();
		File.Delete(path);
	}

	[Fact]
	public void LoadStagesAndResetStages()
	{
		new Play();
		SetStages(50, 0);
		// With Stage_50 missing, the list reads that stage as Lock, so CheckClear is false until
		// the stage is saved as 2.
		PlayerPrefs.values.Remove("Stage_50");
		GameData.LoadStages();
		Assert.False(GameData.CheckClear);
		Assert.Equal(StatusStage.Lock, GameData.stages[49]);
		PlayerPrefs.SetInt("Stage_50", 2);
		GameData.LoadStages();
		Assert.True(GameData.CheckClear);
		// ResetStages reopens stage 1 and writes 1, 0 and 0 for stages 1, 2 and 50.
		GameData.ResetStages();
		Assert.Equal(StatusStage.Play, GameData.stages[0]);
		Assert.Equal(new[] { 1, 0, 0 }, new[] { 1, 2, 50 }.Select(i => PlayerPrefs.GetInt("Stage_" + i, -1)));
		GameData.LoadStages();
		Assert.False(GameData.CheckClear);
	}

	/// <summary>
	/// In the first row, a locked stage 4 becomes open and ClearStage rises from 0 to 3. In the
	/// second, an already cleared stage 4 stays 2 and ClearStage 10 is not lowered to 3.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 1, 3)]
	[InlineData(2, 10, 2, 10)]
	public void ExitBoxOpensNextStageUnlessClearedAndClearStageNeverDrops(int next, int clearStage, int nextAfter, int clearAfter)
	{
		Play play = new Play();
		PlayerPrefs.SetInt("Stage_4", next);
		PlayerPrefs.SetInt("ClearStage", clearStage);
		play.Run("load c003");
		play.Run(Play.TapStart.Concat(Clear).ToArray());
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_3", 0));
		Assert.Equal(nextAfter, PlayerPrefs.GetInt("Stage_4", 0));
		Assert.Equal(clearAfter, PlayerPrefs.GetInt("ClearStage", 0));
		play.Clean();
	}
}
