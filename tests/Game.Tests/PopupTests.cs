/*
 * Checks the popups and the sound controller in the same command-driven way as the menu tests.
 * Results are read from prefs, active flags, component fields and printed lines. Most checks hinge
 * on timing, so waits are placed just before and just after the moment the code is expected to
 * act.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupTests : SceneTest
{
	[Fact]
	public void LevelUpOkAddsAThousandAndCountsTheLevelUp()
	{
		// OkBtn starts off and is back on after 1.2 seconds. By then the popup shows level 1 and
		// its background has scaled to one.
		Run("new Up LevelUpScript", "active Up/OkBtn false", "wait 1.2");
		Assert.True(Active("Up/OkBtn"));
		Assert.Equal("1", Get<LevelUpScript>("Up").LevelUpNum.text);
		Assert.Equal(Vector3.one, Obj("Up/BgImg").transform.localScale);
		Run("click Up ButtonActions ok", "wait 0.5");
		// Ok adds 1000 to a TotalScore that started unset. LevelUpCount reads 2 even though the
		// popup displayed level 1.
		Assert.Equal(1000, Pref("TotalScore"));
		Assert.Equal(2, Pref("LevelUpCount"));
		Assert.False(Active("Up/LevelUpObj"));
	}

	[Fact]
	public void AchievementIconsFollowThePrefsAndTheAlertReturnsAfterFiftySeconds()
	{
		// Eleven images, Ach1 to Ach11, are created. UnLockedLevels is set to 6 before the script
		// is created.
		Run(Enumerable.Range(1, 11).Select(i => $"new Ach/Ach{i} Image").Prepend("set UnLockedLevels 6").Append("new Ach AchievementScript").Append("wait 0.1").ToArray());
		AchievementScript ach = Get<AchievementScript>("Ach");
		// With 6 levels unlocked, Ach3 gets the Achieved sprite and Ach5 keeps none.
		Assert.Same(ach.Achieved, Get<Image>("Ach/Ach3").sprite);
		Assert.Null(Get<Image>("Ach/Ach5").sprite);
		Assert.True(Active("Ach/AlertIcon"));
		Run("click Ach ButtonActions Envelop");
		Assert.True(!Active("Ach/AlertIcon") && Active("Ach/AchievementPage"));
		// After Close the alert is still hidden at 49 seconds and is back by 50.5, which brackets
		// the fifty seconds.
		Run("click Ach ButtonActions Close", "wait 49");
		Assert.True(!Active("Ach/AchievementPage") && !Active("Ach/AlertIcon"));
		Run("wait 1.5");
		Assert.True(Active("Ach/AlertIcon"));
	}

	[Fact]
	public void FreeGiftCountsDownOnceASecondAndIsWonAtZero()
	{
		// Minutes is set through a field line. Just over one second ticks 10:00 to 9:59, and two
		// more seconds give 9:57.
		Run("new Gift FreeGiftCountDown", "field Gift.FreeGiftCountDown.Minutes 10", "wait 1.05");
		Assert.Equal("9:59", Get<FreeGiftCountDown>("Gift").TimerGui.text);
		Run("wait 2");
		Assert.Equal("9:57", Get<FreeGiftCountDown>("Gift").TimerGui.text);
		Assert.False(FreeGiftCountDown.FreeGiftWon);
		// Starting from 0:02, two seconds reach 0:00. That sets the static FreeGiftWon and puts
		// Minutes back to 10.
		Run("field Gift.FreeGiftCountDown.Minutes 0", "field Gift.FreeGiftCountDown.Seconds 2", "wait 2");
		Assert.Equal("0:00", Get<FreeGiftCountDown>("Gift").TimerGui.text);
		Assert.True(FreeGiftCountDown.FreeGiftWon);
		Assert.Equal(10, Get<FreeGiftCountDown>("Gift").Minutes);
		// StartCounter is called directly, and within 1.9 seconds the display has ticked once to
		// 9:59.
		Get<FreeGiftCountDown>("Gift").StartCounter();
		Run("wait 1.9");
		Assert.Equal("9:59", Get<FreeGiftCountDown>("Gift").TimerGui.text);
	}

	[Fact]
	public void FreshCrewPackShowsItsButtonsAfterItPopsInAndCloses()
	{
		// CloseBtn is still off at 1 second and is on at 1.2 seconds, together with BuyBtn.
		Run("new Pack FreshCrewPackScript", "active Pack/CloseBtn false", "wait 1");
		Assert.False(Active("Pack/CloseBtn"));
		Run("wait 0.2");
		Assert.True(Active("Pack/CloseBtn") && Active("Pack/BuyBtn"));
		Run("click Pack ButtonActions Close");
		Assert.False(Active("Pack/FreshCrewPack"));
	}

	[Fact]
	public void SaveMeVideoGrantsNothingAndCloseLoadsTheFailScreen()
	{
		// The video button only prints that no rewarded video is available and loads nothing.
		// Close then loads LevelFail.
		Run("new Save SaveMe", "click Save ButtonActions VideoBtn");
		Assert.True(Printed("Ads: no rewarded video available, no WatchToResume"));
		Assert.Null(LastLoad);
		Run("click Save ButtonActions Close");
		Assert.Equal("LoadLevel LevelFail", LastLoad);
	}

	[Fact]
	public void EffectsNeedTheSoundSettingAndMusicTheMusicSetting()
	{
		// Sound is off and music is on, so the click effect stays silent while BgSound and LCSound
		// play. Level complete therefore follows the music setting.
		Run("set SoundBool 0", "set MusicBool 1", Sound, "wait 0.1");
		SoundController sound = SoundController.Static;
		sound.PlayClickSound();
		sound.LevelComplete();
		Assert.False(Printed("Play clickSound"));
		Assert.True(Printed("Play BgSound") && Printed("Play LCSound"));
		// The prefs are changed without recreating the controller, and the next calls use the new
		// values. With music now off, the character-select and level-fail tracks stay silent.
		PlayerPrefs.SetInt("SoundBool", 1);
		PlayerPrefs.SetInt("MusicBool", 0);
		sound.PlayClickSound();
		sound.CharSel();
		sound.LevelFail();
		Assert.True(Printed("Play clickSound"));
		Assert.False(Printed("Play CSSound") || Printed("Play LFSound"));
	}
}
