/*
 * Drives the character selection and customisation screens through command strings given to Run,
 * then checks saved preferences, which objects are active, component fields and the last scene
 * load. Each test sets preferences first, then creates objects and waits briefly, and only then
 * clicks, releases the mouse over an item or presses a key.
 */
using UnityEngine;
using Xunit;

public class CharacterTests : SceneTest
{
	/// <summary>
	/// With nine characters, Next from character 9 wraps to 1 and Prev from 1 wraps back to 9, and
	/// Escape then loads Menu.
	/// </summary>
	[Fact]
	public void NineCharacterSelectionWrapsBothWays()
	{
		Run("set SelectedChar 9", Sound, "new Sel CharSelection", "wait 0.1", "click Sel ButtonActions Next");
		Assert.Equal(1, Get<CharSelection>("Sel").CurrentCount);
		Run("click Sel ButtonActions Prev");
		Assert.Equal(9, Get<CharSelection>("Sel").CurrentCount);
		Run("key Escape", "wait 0.1");
		Assert.Equal("LoadLevel Menu", LastLoad);
	}

	/// <summary>
	/// Character 3 costs 35000, taking 40000 coins down to 5000, and a second Buy spends nothing;
	/// after the 1.6 second wait Select shows in place of Buy, the label reads Available and the
	/// coins read 5000.
	/// </summary>
	[Fact]
	public void BuyingACharacterSpendsItsPriceAndShowsSelectAfterTheStars()
	{
		Run("set SelectedChar 3", "set TotalScore 40000", Sound, "new Sel CharSelection", "wait 0.1");
		Assert.True(Active("Sel/BuyBtn") && !Active("Sel/SelectBtn"));
		Run("click Sel ButtonActions Buy");
		Assert.Equal(5000, Pref("TotalScore"));
		Assert.Equal(1, Pref("Player3Buyed"));
		Run("click Sel ButtonActions Buy", "wait 1.6");
		Assert.Equal(5000, Pref("TotalScore"));
		Assert.True(!Active("Sel/BuyBtn") && Active("Sel/SelectBtn"));
		Assert.Equal("Available", Get<CharSelection>("Sel").PlayerPricesTexts[2].text);
		Assert.Equal("5000", Get<CharSelection>("Sel").TotalCoins.text);
	}

	/// <summary>
	/// 199999 coins do not cover character 9, so Buy goes to the store instead, marks the visit
	/// with WentToStoreValue 1 and spends nothing.
	/// </summary>
	[Fact]
	public void BuyingWithTooFewCoinsGoesToTheStore()
	{
		Run("set SelectedChar 9", "set TotalScore 199999", Sound, "new Sel CharSelection", "wait 0.1", "click Sel ButtonActions Buy");
		Assert.Equal("LoadLevel Store", LastLoad);
		Assert.Equal(1, Pref("WentToStoreValue"));
		Assert.Equal(199999, Pref("TotalScore"));
		Assert.Equal(0, Pref("Player9Buyed"));
	}

	/// <summary>
	/// Next moved the view from character 1 to 2, and both buttons save the character in view
	/// rather than the one first loaded.
	/// </summary>
	[Theory]
	[InlineData("Select", "LevelSelectionNew")]
	[InlineData("Customize", "CharSetUp")]
	public void SelectAndCustomizeSaveTheCharacterInView(string button, string scene)
	{
		Run("set SelectedChar 1", Sound, "new Sel CharSelection", "wait 0.1", "click Sel ButtonActions Next", "click Sel ButtonActions " + button);
		Assert.Equal(2, Pref("SelectedChar"));
		Assert.Equal("LoadLevel " + scene, LastLoad);
	}

	/// <summary>
	/// The five-character screen clamps instead of wrapping: Prev at 1 stays at 1 and six Next
	/// clicks stop at 5, where Next hides and Purchase shows.
	/// </summary>
	[Fact]
	public void FiveCharacterSelectionStaysWithinOneToFive()
	{
		Run(Sound, "new Sel NEwCharSel", "wait 0.1", "click Sel ButtonActions Prev");
		Assert.Equal(1, Get<NEwCharSel>("Sel").CountForCharsel);
		for (int i = 0; i < 6; i++) Run("click Sel ButtonActions Next");
		Assert.Equal(5, Get<NEwCharSel>("Sel").CountForCharsel);
		Run("wait 0.1");
		Assert.True(!Active("Sel/NextBtn") && Active("Sel/PurchaseBtn"));
		Assert.Equal("1,25,000", Get<NEwCharSel>("Sel").PlayerAvaiText.text);
	}

	[Fact]
	public void FiveCharacterPurchaseNeedsTheWholePriceThenSelectLoadsLevelSelection()
	{
		Run("set TotalScore 30000", Sound, "new Sel NEwCharSel", "wait 0.1", "click Sel ButtonActions Next", "click Sel ButtonActions Next",
			"click Sel ButtonActions Purchase");
		// 30000 coins are too few for character 3 but cover character 2, whose 25000 price leaves
		// 5000.
		Assert.Equal(0, Pref("Player3Buyed"));
		Run("click Sel ButtonActions Prev", "click Sel ButtonActions Purchase");
		Assert.Equal(1, Pref("Player2Buyed"));
		Assert.Equal(5000, Pref("TotalScore"));
		Run("click Sel ButtonActions Select", "wait 0.6");
		Assert.Equal(2, Pref("SelectedChar"));
		Assert.Equal("LoadLevel LevelSelection", LastLoad);
		Restart();
		Run(Sound, "new Sel NEwCharSel", "click Sel ButtonActions Back", "wait 0.6");
		Assert.Equal("LoadLevel MenuNew", LastLoad);
	}

	const string Setup = "new Setup CharSetUpScript";

	[Fact]
	public void TappingAnItemBuysItWhenCoinsAllowAndWearsIt()
	{
		Run("set SelectedChar 1", "set TotalScore 3000", Sound, "new Cam Camera", Setup, "wait 0.1",
			"click Setup ButtonActions Hats", "mouse up 10 10 Setup/Hats3", "wait 0.1");
		Assert.True(Active("Setup/HatsObj") && !Active("Setup/MasksObj"));
		// Hat 3 costs 2500, taking 3000 down to 500, and shows as Player1hats2, one below its
		// number; with 500 left, hat 4 is neither bought nor worn.
		Assert.Equal(1, Pref("Player1Hats3"));
		Assert.Equal(3, Pref("Player1SelectedHatNo"));
		Assert.Equal(500, Pref("TotalScore"));
		Assert.True(Active("Setup/Player1hats2"));
		Assert.False(Active("Setup/Player1hats0"));
		Assert.Equal(1, Pref("CustomizeAchievement"));

		Run("mouse up 10 10 Setup/Hats4", "wait 0.1");
		Assert.Equal(0, Pref("Player1Hats4"));
		Assert.Equal(500, Pref("TotalScore"));
		Assert.Equal(3, Pref("Player1SelectedHatNo"));
	}

	/// <summary>
	/// Each case fills another list's field with an object before wearing items 3 and 4, and item
	/// 3's object, index 2, must still come off.
	/// </summary>
	[Theory]
	[InlineData(3, "Hats", "hats", "Player2hats")]
	[InlineData(4, "Hats", "hats", "Player2hats")]
	[InlineData(5, "Hats", "hats", "Player2hats")]
	[InlineData(6, "Hats", "hats", "Player2hats")]
	[InlineData(7, "Hats", "hats", "Player2hats")]
	[InlineData(7, "Masks", "Masks", "Player1Masks")]
	public void WearingAnotherItemTakesOffTheLastOneWhateverTheOtherListsHold(int player, string icon, string list, string otherList)
	{
		Run("set SelectedChar " + player, "set TotalScore 6000", Sound, "new Cam Camera", Setup, "field Setup.CharSetUpScript." + otherList + " Setup/" + otherList + "0",
			"wait 0.1", "mouse up 10 10 Setup/" + icon + "3", "wait 0.1", "mouse up 10 10 Setup/" + icon + "4", "wait 0.1");
		Assert.False(Active("Setup/Player" + player + list + "2"));
		Assert.True(Active("Setup/Player" + player + list + "3"));
	}

	[Fact]
	public void NoneStripsTheCharacterAndTheOtherButtonsLeave()
	{
		// None clears the saved hat from 2 to 0, hides that hat's object Player1hats1 and sets
		// WeaponValue 2 on the Players0 animator.
		Run("set SelectedChar 1", "set Player1SelectedHatNo 2", Sound, "new Cam Camera", Setup, "new Setup/Players0 Animator", "wait 0.1",
			"click Setup ButtonActions None");
		Assert.Equal(0, Pref("Player1SelectedHatNo"));
		Assert.False(Active("Setup/Player1hats1"));
		Assert.Equal(2, Get<Animator>("Setup/Players0").GetInteger("WeaponValue"));
		Run("click Setup ButtonActions Continue");
		Assert.Equal("LoadLevel LevelSelectionNew", LastLoad);
		Run("click Setup ButtonActions MoreCoins");
		Assert.Equal("LoadLevel Store", LastLoad);
		Assert.Equal(2, Pref("WentToStoreValue"));
	}
}
