using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void ReadmeExampleStartsTheMenuAndPlayLoadsCharacterSelection()
	{
		string printed = Run(System.IO.File.ReadAllLines("../../../../../example/menu.txt"));
		Assert.Equal("", printed);
		Assert.Equal("LoadLevel CharSel", LastLoad);
		Assert.True(Printed("Play clickSound"));
	}

	[Fact]
	public void UnreadableLinesAndMissingObjectsAreNamedAndSkipped()
	{
		string printed = Run("bogus", "show Nowhere", "new Menu NewMenu", "show Menu");
		Assert.Contains("line 1: unknown command bogus", printed);
		Assert.Contains("line 2: no object Nowhere", printed);
		Assert.Contains("Menu active=true", printed);
	}
}
