/*
 * Walks the main menu and the minigame menu through their buttons, and checks the scene each
 * button loads. Also checks that top scores appear only once they are stored, that Exit sets the
 * engine's quit flag, and that a cat removes itself when sent its message.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void MainMenuOpensEachPartAndShowsTopScoresOnceSet () {
		Play.Start();
		Assert.True(Play.Shows("Doge's breed"));
		Assert.DoesNotContain(Engine.drawn, d => d.Contains("TOP"));
		Play.Press("Get coins");
		Assert.True(Play.Shows("Minigames"));
		Play.Press("back arrow");
		Play.Press("Play minigames");
		Assert.True(Play.Shows("Minigames"));
		Play.Press("back arrow");
		Play.Press("My doge");
		Assert.Equal("Game", Play.Scene);

		// A second Start clears the preferences again. The scores set after it show up after one
		// more frame's OnGUI pass.
		Play.Start();
		PlayerPrefs.SetInt("scoreGrowingDoge", 12);
		PlayerPrefs.SetInt("scoreZeppelin", 7);
		Play.Do("wait 1");
		Assert.True(Play.Shows("Growing Doge TOP: 12"));
		Assert.True(Play.Shows("Doge Zeppelin TOP: 7"));
		Play.Press("Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MinigameMenuOpensBothGamesAndGoesBack () {
		Play.Start();
		Play.Press("Play minigames");
		Play.Press("Growing Doge");
		Assert.Equal("GrowingDogeMinigame", Play.Scene);
		Play.Start();
		Play.Press("Play minigames");
		Play.Press("Doge Zeppelin");
		Assert.Equal("DogeZeppelinMinigame", Play.Scene);
		Play.Start();
		Play.Press("Play minigames");
		Play.Press("back arrow");
		Assert.True(Play.Shows("Doge's breed"));
	}

	[Fact]
	public void TheCatRemovesItselfWhenItsAnimationSaysSo () {
		Play.Start();
		// The cat is built by hand inside the running scene. SendMessage calls the method by name,
		// and the object is destroyed only at the end of the next frame, so a wait is needed
		// before the checks.
		GameObject cat = new GameObject("cat");
		cat.AddComponent<CatController>();
		cat.SendMessage("GrantCatTheSweetReleaseOfDeath");
		Play.Do("wait 1");
		Assert.Null(GameObject.Find("cat"));
		Assert.False(cat);
	}
}
