/*
 * Runs whole command scripts through the host: the example menu script, and a script mixing bad
 * lines with valid ones. Each test checks both what Run returns and what the host printed.
 */
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void ReadmeExampleStartsTheMenuAndPlayLoadsCharacterSelection()
	{
		// The path climbs five folders from the working directory to the example script. The
		// script must print nothing of its own, end on a CharSel load and play the click.
		string printed = Run(System.IO.File.ReadAllLines("../../../../../example/menu.txt"));
		Assert.Equal("", printed);
		Assert.Equal("LoadLevel CharSel", LastLoad);
		Assert.True(Printed("Play clickSound"));
	}

	[Fact]
	public void UnreadableLinesAndMissingObjectsAreNamedAndSkipped()
	{
		// Quoted names carry spaces. The unknown command and the missing object are each reported
		// with their line number, and the lines after them still run.
		string printed = Run("bogus", "show Nowhere", SceneTest.Sound, "new \"Main Menu\" NewMenu Mute", "field \"Main Menu.NewMenu.Part2\" Sound",
			"field \"Main Menu.NewMenu.Part1\" null", "click \"Main Menu\" taggleMute", "click \"Main Menu\" ButtonActions Settings", "show \"Main Menu\"");
		Assert.Contains("line 1: unknown command bogus", printed);
		Assert.Contains("line 2: no object Nowhere", printed);
		Assert.Contains("Main Menu active=true", printed);
		Assert.Contains("NewMenu.Part2 = Sound", printed);
		Assert.Contains("NewMenu.Part1 = null", printed);
		Assert.Contains("Mute.mute = true", printed);
		// A second Run returns only its own output, here the Animator state on the Switch object.
		Assert.Contains("Animator.mute = true", Run("show \"Main Menu/Switch\""));
		Assert.Equal("LoadLevel Settings", LastLoad);
	}
}
