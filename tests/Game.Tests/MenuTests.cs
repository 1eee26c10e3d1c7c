/*
 * Drives the menu-side screens through host command lines and judges them only by saved prefs,
 * active flags, component state and the lines the host prints. A test builds objects with "new"
 * (object path first, then its components), seeds prefs with "set", advances time with "wait" and
 * presses buttons with "click". It then reads LastLoad, the most recent printed "LoadLevel" line,
 * to learn which scene was requested. SceneTest resets the host in its constructor, so each test
 * starts from a fresh host. Prefs a screen reads are set before that screen's object is created.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void SplashForcesSoundOnAndLoadsTheStoryOnAFirstRun()
	{
		// MusicBool is set to 0 first, so the later check shows the splash switched it back to 1.
		// TotalScore and IsIntroDone are left unset, which makes this the first-run case.
		Run("set MusicBool 0", "new Splash LoadMainMenu", "wait 10.5");
		Assert.Equal(1, Pref("SoundBool"));
		Assert.Equal(1, Pref("MusicBool"));
		Assert.True(PlayerPrefs.HasKey("TotalScore") && PlayerPrefs.HasKey("IsIntroDone"));
		// No scene has been requested at 10.5 seconds, and the story has been requested one second
		// later. The load therefore happens between 10.5 and 11.5 seconds.
		Assert.Null(LastLoad);
		Run("wait 1");
		Assert.Equal("LoadLevel story", LastLoad);
	}

	[Fact]
	public void SplashGoesToTheMenuOnceTheIntroIsDoneAndKeepsTheCoins()
	{
		// With IsIntroDone already 1 the splash goes to Menu instead of the story. The 11.5 second
		// wait covers the same load moment as the first-run test, and the seeded 500 coins must
		// still be there afterwards.
		Run("set IsIntroDone 1", "set TotalScore 500", "new Splash LoadMainMenu", "wait 11.5");
		Assert.Equal("LoadLevel Menu", LastLoad);
		Assert.Equal(500, Pref("TotalScore"));
	}

	[Fact]
	public void LoadingCountsToAHundredPercentThenLetsTheMenuLoad()
	{
		Run("new Load Loading", "wait 2");
		Loading load = Get<Loading>("Load");
		Assert.Null(LastLoad);
		// Percenttext ends in a percent sign, so the sign is trimmed before parsing. A value of 30
		// to 45 after 2 seconds shows the count is only partway, and the menu has not been
		// requested yet.
		Assert.InRange(int.Parse(load.Percenttext.text.TrimEnd('%')), 30, 45);
		Run("wait 4");
		// By 6 seconds the counter shows 100%, and the Menu load has followed.
		Assert.Equal("100%", load.Percenttext.text);
		Assert.Equal("LoadLevel Menu", LastLoad);
	}

	[Fact]
	public void LoadingLoadsTheLevelItWasGiven()
	{
		// LevelToLoad is a static field set before the Loading object exists. The load then names
		// Level3 instead of the Menu seen in the previous test.
		Loading.LevelToLoad = "Level3";
		Run("new Load Loading", "wait 6");
		Assert.Equal("LoadLevel Level3", LastLoad);
	}

	[Fact]
	public void StorySlidesChangeOnTheirTimersAndContinueShowsAfterTheLast()
	{
		// The continue button is switched off up front, so its later appearance can only come from
		// the story itself.
		Run("new Story StoryManager", "new Story/BlackImage Animator", "active Story/ContinueBtn false", "wait 7.5");
		// At 7.5 seconds the fade animator's integer is 2. One second later slide 1 is hidden, the
		// text for slide 2 is shown and Continue is still hidden.
		Assert.Equal(2, Get<Animator>("Story/BlackImage").GetInteger("BlackImgFadeValue"));
		Run("wait 1");
		Assert.False(Active("Story/Image1"));
		Assert.True(Active("Story/TextForImage2"));
		Assert.False(Active("Story/ContinueBtn"));
		// Ninety more seconds reach Image8, the eighth slide, and only then is Continue shown.
		Run("wait 90");
		Assert.True(Active("Story/Image8") && Active("Story/ContinueBtn"));
	}

	[Theory]
	[InlineData("ButtonActions Skip")]
	[InlineData("NextPage")]
	public void StorySkipAndNextGoToLoadingForTheMenu(string click)
	{
		// Both buttons route through the Loading scene with LevelToLoad set to Menu, so Loading
		// carries the player on to the menu.
		Run("new Story StoryManager", "new Story/BlackImage Animator", "click Story " + click, "wait 0.1");
		Assert.Equal("LoadLevel Loading", LastLoad);
		Assert.Equal("Menu", Loading.LevelToLoad);
		// The host also switches its current scene name, not just the printed request.
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void MenuPlayWaitsHalfASecondBeforeCharacterSelection()
	{
		// Sound adds the shared SoundController. No scene is requested at 0.3 seconds and CharSel
		// is requested by 0.6, which brackets the half-second delay.
		Run(Sound, "new Menu NewMenu", "click Menu ButtonActions Play", "wait 0.3");
		Assert.Null(LastLoad);
		Run("wait 0.3");
		Assert.Equal("LoadLevel CharSel", LastLoad);
	}

	[Fact]
	public void MenuButtonsReachTheirScenesBillingAndAds()
	{
		Run(Sound, "new Menu NewMenu", "click Menu ButtonActions Settings");
		Assert.Equal("LoadLevel Settings", LastLoad);
		Run("click Menu ButtonActions Store");
		Assert.Equal("LoadLevel Store", LastLoad);
		// These five buttons load no scene. They are checked only through the billing and ads
		// lines they print.
		Run("click Menu ButtonActions NoAds", "click Menu UnlockAllLevels", "click Menu UnlockEverything",
			"click Menu ButtonActions MoreGames", "click Menu RateUs");
		// Each billing line names a product number and reports it as not paid. The test checks for
		// products 0, 1 and 3 without tying each one to a particular button.
		Assert.True(Printed("Billing: product 0 not paid") && Printed("Billing: product 1 not paid") && Printed("Billing: product 3 not paid"));
		Assert.True(Printed("Ads: more games") && Printed("Ads: rate game"));
		// Next and Prev swap which of the two menu pages is active.
		Run("click Menu NextBtnClicked");
		Assert.True(!Active("Menu/Part1") && Active("Menu/Part2"));
		Run("click Menu PrevBtnClicked");
		Assert.True(Active("Menu/Part1") && !Active("Menu/Part2"));
	}

	[Fact]
	public void SettingsButtonsSaveAndShowMusicAndSound()
	{
		// Music starts off and sound starts on. Each setting then shows the button that would
		// change it: MusicOn for music and SoundOff for sound.
		Run("set MusicBool 0", "set SoundBool 1", Sound, "new Set Settings", "wait 0.1");
		Assert.True(Active("Set/MusicOn") && !Active("Set/MusicOff"));
		Assert.True(!Active("Set/SoundOn") && Active("Set/SoundOff"));
		// MusicOn saves 1 and swaps to MusicOff, and SoundOff saves 0 and swaps to SoundOn.
		// Turning music on also starts the BgSound track.
		Run("click Set ButtonActions MusicOn", "click Set ButtonActions SoundOff");
		Assert.Equal(1, Pref("MusicBool"));
		Assert.Equal(0, Pref("SoundBool"));
		Assert.True(Active("Set/MusicOff") && Active("Set/SoundOn"));
		Assert.True(Printed("Play BgSound"));
		// Home loads MenuNew rather than Menu, and only after a delay that the 0.6 second wait
		// covers.
		Run("click Set ButtonActions Home", "wait 0.6");
		Assert.Equal("LoadLevel MenuNew", LastLoad);
	}

	[Fact]
	public void SettingsKnobsToggleOncePerTapAndBackReturnsToTheMenu()
	{
		// SettingsScript uses sliding knobs instead of paired buttons. Both settings start on, and
		// the SoundObj source is added so its clip can be checked.
		Run("set MusicBool 1", "set SoundBool 1", Sound, "new Set SettingsScript", "new Set/SoundObj AudioSource", "wait 0.1");
		// Two taps in a row change MusicBool only once, from 1 to 0. The knob ends at local x
		// 245.7, and the sound object is left without a clip.
		Run("click Set SettingsButtonAction MusicBtn", "click Set SettingsButtonAction MusicBtn", "wait 0.1");
		Assert.Equal(0, Pref("MusicBool"));
		Assert.Equal(245.7f, Get<SettingsScript>("Set").MusicBtn.transform.localPosition.x, 2);
		Assert.Null(Get<AudioSource>("Set/SoundObj").clip);
		// After half a second another MusicBtn tap counts again and turns music back on. SoundBtn
		// turns sound off and moves its knob to x -138.4.
		Run("wait 0.5", "click Set SettingsButtonAction MusicBtn", "click Set SettingsButtonAction SoundBtn", "wait 0.1");
		Assert.Equal(1, Pref("MusicBool"));
		Assert.Equal(0, Pref("SoundBool"));
		Assert.Equal(-138.4f, Get<SettingsScript>("Set").SoundBtn.transform.localPosition.x, 2);
		// Escape on this screen loads Menu.
		Run("key Escape", "wait 0.1");
		Assert.Equal("LoadLevel Menu", LastLoad);
	}

	[Fact]
	public void MuteSilencesTheListenerAndTurnsTheSwitch()
	{
		Run("new Mute Mute", "click Mute taggleMute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Get<Mute>("Mute").Switch.GetBool("mute"));
		Run("click Mute taggleMute");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Get<Mute>("Mute").Switch.GetBool("mute"));
	}

	[Theory]
	[InlineData(0, "Menu")]
	[InlineData(1, "CharSel")]
	[InlineData(2, "CharSetup")]
	public void StoreBackReturnsWhereThePlayerCameFrom(int from, string scene)
	{
		// WentToStoreValue 0, 1 and 2 map to Menu, CharSel and CharSetup. The back button is tried
		// with the sound controller and a 0.6 second wait.
		Run("set WentToStoreValue " + from, Sound, "new Store StoreScript", "click Store StoreButtonAction BackBtn", "wait 0.6");
		Assert.Equal("LoadLevel " + scene, LastLoad);
		// Restart resets the host so the Escape check starts over, with the pref set again and no
		// sound controller.
		Restart();
		Run("set WentToStoreValue " + from, "new Store StoreScript", "key Escape", "wait 0.1");
		Assert.Equal("LoadLevel " + scene, LastLoad);
	}

	[Fact]
	public void StorePacksAskBillingForTheirProducts()
	{
		Run("new Store StoreScriptNew");
		// products[i] is the product expected for buttons[i]. NoAds maps to 0, Pack1 to Pack4 map
		// to 4 through 7, and Pack5 to Pack7 map to 1 through 3.
		int[] products = { 0, 4, 5, 6, 7, 1, 2, 3 };
		string[] buttons = { "NoAds", "Pack1", "Pack2", "Pack3", "Pack4", "Pack5", "Pack6", "Pack7" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Run("click Store ButtonActions " + buttons[i]);
			// LastLine is the newest printed line, so each click's billing line is checked before
			// the next click.
			Assert.Equal("Billing: product " + products[i] + " not paid", LastLine);
		}
		Run("click Store ButtonActions Back");
		Assert.Equal("LoadLevel MenuNew", LastLoad);
	}
}
