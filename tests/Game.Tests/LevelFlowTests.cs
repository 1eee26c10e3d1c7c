/*
 * Scene tests for the level selection, completion and failure screens. Each test sets saved prefs
 * such as UnLockedLevels, ClickedLevel and TotalScore, builds one screen component and presses its
 * buttons. It then checks the prefs, the scene named in Loading.LevelToLoad and the last load in
 * LastLoad. Level numbers map to scene names that differ from the number, as the InlineData rows
 * show, and most screens reach the Loading scene only after a short delay.
 */
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest
{
	[Theory]
	[InlineData(7, "Level6")]
	[InlineData(5, "AssistantLevel1")]
	[InlineData(25, "BossLevel")]
	public void TappingALevelPicksItsSceneForLoading(int level, string scene)
	{
		// At 0.5 s the tap has stored ClickedLevel and the target scene, but nothing has loaded
		// yet. By 0.7 s the Loading scene loads.
		Run("set UnLockedLevels 25", "set MusicBool 1", Sound, "new Cam Camera", "new Sel LevelSelection", "wait 0.1",
			"new Level" + level, "mouse up 5 5 Level" + level, "wait 0.5");
		Assert.Equal(level, Pref("ClickedLevel"));
		Assert.Equal(scene, Loading.LevelToLoad);
		Assert.Null(LastLoad);
		Run("wait 0.2");
		Assert.Equal("LoadLevel Loading", LastLoad);
	}

	[Fact]
	public void LevelSelectionShowsOnlyUnlockedLevelsAndBackGoesToCharacterSelection()
	{
		// With 3 unlocked, lock overlay 2 is hidden and overlay 3 is shown. Level4 is inactive, so
		// tapping it stores and loads nothing.
		Run("set UnLockedLevels 3", Sound, "new Cam Camera", "new Sel LevelSelection", "new Level4", "active Level4 false", "wait 0.1");
		Assert.False(Active("Sel/LockedLevels2"));
		Assert.True(Active("Sel/LockedLevels3"));
		Run("mouse up 5 5 Level4", "wait 1");
		Assert.Null(LastLoad);
		Assert.Equal(0, Pref("ClickedLevel"));
		Run("click Sel ButtonActions BackBtn");
		Assert.Equal("LoadLevel CharSel", LastLoad);
	}

	[Fact]
	public void NumberButtonsThenNextLoadTheChosenLevel()
	{
		Run("set UnLockedLevels 8", Sound, "new Sel LevelSelectionNew");
		// Eight level images are added. On start ClickedLevel becomes 8, and only overlays from 8
		// on stay shown.
		for (int i = 0; i < 8; i++) Run($"new Sel/AllLevels{i} Image");
		Run("wait 0.1");
		Assert.Equal(8, Pref("ClickedLevel"));
		Assert.True(!Active("Sel/LockedLevels7") && Active("Sel/LockedLevels8"));
		// Button 7 and then Next picks level 7, whose scene is Level6 as in the tapping test.
		Run("click Sel ButtonActions 7", "click Sel ButtonActions NextBtn", "wait 0.7");
		Assert.Equal("Level6", Loading.LevelToLoad);
		Assert.Equal("LoadLevel Loading", LastLoad);
	}

	[Fact]
	public void FifteenLevelButtonsLoadTheirLevelAndNextPrevTurnThePage()
	{
		Run("set UnLockedLevels 4", Sound, "new Sel NewLevelSelection", "wait 0.1");
		// Page one shows first with no Prev button. Next turns to page two, hiding Next and
		// showing Prev.
		Assert.True(Active("Sel/UnLockPart1") && !Active("Sel/UnLockPart2") && !Active("Sel/PreBtn"));
		Run("click Sel ButtonActions Next");
		Assert.True(!Active("Sel/UnLockPart1") && Active("Sel/UnLockPart2") && Active("Sel/PreBtn") && !Active("Sel/NextBtn"));
		Run("click Sel ButtonActions Prev");
		Assert.True(Active("Sel/UnLockPart1"));
		// Button 12 stores level 12 and loads Level12 through Loading.
		Run("click Sel ButtonActions 12", "wait 0.6");
		Assert.Equal(12, Pref("ClickedLevel"));
		Assert.Equal("Level12", Loading.LevelToLoad);
		Assert.Equal("LoadLevel Loading", LastLoad);
	}

	/// <summary>
	/// Builds the level-complete screen, shared by the tests below.
	/// </summary>
	const string Complete = "new Done LevelCompleteScript";

	/// <summary>
	/// Winning the newest unlocked level raises UnLockedLevels by one, up to 25, and pays by level.
	/// Level 3 pays 7000, level 10 pays 14000, and levels 19 and 25 pay 21000. Both labels show the
	/// pay and the new total.
	/// </summary>
	[Theory]
	[InlineData(3, 4, 7000)]
	[InlineData(10, 11, 14000)]
	[InlineData(19, 20, 21000)]
	[InlineData(25, 25, 21000)]
	public void WinningTheNewestLevelUnlocksTheNextAndPaysByTier(int level, int unlocked, int cash)
	{
		Run("set ClickedLevel " + level, "set UnLockedLevels " + level, "set TotalScore 100", Sound, Complete, "wait 0.1");
		Assert.Equal(unlocked, Pref("UnLockedLevels"));
		Assert.Equal(100 + cash, Pref("TotalScore"));
		Assert.Equal(cash.ToString(), Get<LevelCompleteScript>("Done").LevelCash.text);
		Assert.Equal((100 + cash).ToString(), Get<LevelCompleteScript>("Done").TotalCash.text);
	}

	[Fact]
	public void ReplayingAnOldLevelPaysFifteenHundredAndUnlocksNothing()
	{
		// Level 2 is below the 5 unlocked, so nothing unlocks and the unset TotalScore becomes
		// 1500.
		Run("set ClickedLevel 2", "set UnLockedLevels 5", Sound, Complete, "wait 0.1");
		Assert.Equal(5, Pref("UnLockedLevels"));
		Assert.Equal(1500, Pref("TotalScore"));
	}

	[Fact]
	public void StarsAppearInTurnAndTheLevelUpBannerShowsAtItsLevels()
	{
		// At 0.3 s the first star and the level-complete object show, but not the third star or
		// the well-done object. By 1.8 s the third star and the level-up banner for level 2 show,
		// and both sounds have played.
		Run("set ClickedLevel 2", "set UnLockedLevels 2", "set IsIntroDone 1", "set SoundBool 1", Sound, Complete,
			"active Done/Star1 false", "active Done/Star3 false", "active Done/LevelUpObj false", "wait 0.3");
		Assert.True(Active("Done/Star1") && !Active("Done/Star3"));
		Assert.True(Active("Done/LevelCompleteObj") && !Active("Done/WellDoneObj"));
		Run("wait 1.5");
		Assert.True(Active("Done/Star3") && Active("Done/LevelUpObj"));
		Assert.True(Printed("Play Star1") && Printed("Play FinalLC"));
	}

	[Theory]
	[InlineData(5, "LoadLevel CharSel")]
	[InlineData(6, "LoadLevel Kidnap1")]
	[InlineData(16, "LoadLevel Kidnap2")]
	public void NextAfterAWinGoesOnToCharacterSelectionOrTheStory(int unlockedBeforeWin, string load)
	{
		// Winning level 1 unlocks nothing, so Next depends on the count set before the win: 5 goes
		// to character selection, and 6 and 16 go to story scenes. Home then loads Menu.
		Run("set ClickedLevel 1", "set UnLockedLevels " + unlockedBeforeWin, Sound, Complete, "click Done LevelCompleteButtonAction Next");
		Assert.Equal(load, LastLoad);
		Run("click Done LevelCompleteButtonAction Home");
		Assert.Equal("LoadLevel Menu", LastLoad);
	}

	[Fact]
	public void NewLevelCompletePaysFourThousandAndStopsUnlockingAtFifteen()
	{
		// At 15 unlocked, the new screen adds no unlock but pays 4000.
		Run("set ClickedLevel 15", "set UnLockedLevels 15", "set MusicBool 1", Sound, "new Done LevelcompleteNew", "wait 0.1");
		Assert.Equal(15, Pref("UnLockedLevels"));
		Assert.Equal(4000, Pref("TotalScore"));
		Assert.Equal("4000", Get<LevelcompleteNew>("Done").LevelScore.text);
		Assert.True(Printed("Play LCSound"));
		// With no ad or payment available, double reward and purchase only print. Share prints an
		// activity start, so the total stays 4000, and Next loads character selection.
		Run("click Done ButtonActions 2X", "click Done ButtonActions UAE", "click Done ButtonActions Share", "click Done ButtonActions Next", "wait 0.6");
		Assert.True(Printed("Ads: no rewarded video available, no DoubleReward"));
		Assert.True(Printed("Billing: product 3 not paid"));
		Assert.True(Printed("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)"));
		Assert.Equal("LoadLevel CharSel", LastLoad);
		Assert.Equal(4000, Pref("TotalScore"));
	}

	[Fact]
	public void NewLevelCompleteReplayPaysFifteenHundredAndHomeGoesToTheMenu()
	{
		// Replaying level 1 of 4 pays 1500 with no unlock, and Home loads MenuNew.
		Run("set ClickedLevel 1", "set UnLockedLevels 4", Sound, "new Done LevelcompleteNew", "click Done ButtonActions Home", "wait 0.6");
		Assert.Equal(1500, Pref("TotalScore"));
		Assert.Equal(4, Pref("UnLockedLevels"));
		Assert.Equal("LoadLevel MenuNew", LastLoad);
	}

	/// <summary>
	/// Retry maps the failed level to its scene: 7 to Level6 and 20 to AssistantLevel4. Level 11
	/// goes to AllPopUpScene unless ThirdAsstdone is 1, which gives Level9.
	/// </summary>
	[Theory]
	[InlineData(7, 0, "Level6")]
	[InlineData(20, 0, "AssistantLevel4")]
	[InlineData(11, 0, "AllPopUpScene")]
	[InlineData(11, 1, "Level9")]
	public void RetryLoadsTheFailedLevelThroughLoading(int level, int assistantDone, string scene)
	{
		Run("set ClickedLevel " + level, "set ThirdAsstdone " + assistantDone, "new Fail LevelFailScript", "click Fail LevelFailButtonAction Retry", "wait 0.7");
		Assert.Equal(scene, Loading.LevelToLoad);
		Assert.Equal("LoadLevel Loading", LastLoad);
	}

	[Fact]
	public void RetryOfTheFirstLevelAfterTheIntroGoesStraightToThePopups()
	{
		// Level 1 with the intro done loads AllPopUpScene at once, not through Loading. Escape on
		// the fail screen then loads Menu.
		Run("set ClickedLevel 1", "set IsIntroDone 1", "new Fail LevelFailScript", "click Fail LevelFailButtonAction Retry");
		Assert.Equal("LoadLevel AllPopUpScene", LastLoad);
		Run("key Escape", "wait 0.1");
		Assert.Equal("LoadLevel Menu", LastLoad);
	}

	[Fact]
	public void NewLevelFailPaysAHundredAndRetryGoesToCharacterSelection()
	{
		// Failing adds 100 to TotalScore, taking 50 to 150, which the label shows. The purchase
		// and video buttons only print their failures and leave the total at 150.
		Run("set TotalScore 50", Sound, "new Fail LevelFailNew", "wait 0.1");
		Assert.Equal(150, Pref("TotalScore"));
		Assert.Equal("150", Get<LevelFailNew>("Fail").TotalScore.text);
		Run("click Fail ButtonActions UAL", "click Fail ButtonActions WatchVideo", "click Fail ButtonActions Retry", "wait 0.6");
		Assert.True(Printed("Billing: product 1 not paid") && Printed("Ads: no rewarded video available, no Coins"));
		Assert.Equal("LoadLevel CharSel", LastLoad);
		Assert.Equal(150, Pref("TotalScore"));
	}
}
