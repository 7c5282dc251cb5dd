/*
 * Checks the doge-care screen with the player's own commands. Each test starts at the main menu
 * with cleared preferences, then writes the stats, money or times that the Game scene will read.
 * It then presses "My doge" and reads back the drawn labels, the GUIText texts, the doge's sprite
 * and scale, and the preferences.
 */
using System.Linq;
using UIHelper;
using UnityEngine;
using Xunit;

public class DogeCareTests {
	/// <summary>
	/// The stats go in with SetFloat because the stub's GetFloat returns the default for a value
	/// stored as an int.
	/// </summary>
	static void Saved (float social, float love, float energy, float fun) {
		PlayerPrefs.SetInt("firstTime", 1);
		PlayerPrefs.SetFloat("social", social);
		PlayerPrefs.SetFloat("love", love);
		PlayerPrefs.SetFloat("energy", energy);
		PlayerPrefs.SetFloat("fun", fun);
	}

	/// <summary>
	/// Null when the doge has no sprite, or its sprite reads as false.
	/// </summary>
	static string Sprite () {
		Sprite sprite = ((SpriteRenderer)GameObject.Find("doge").renderer).sprite;
		return sprite ? sprite.name : null;
	}

	[Fact]
	public void FirstVisitFindsTheDogeAliveAtFullStatsAndAShopButtonOpensItsSection () {
		Play.Start();
		// This is set after Start, whose DeleteAll would clear it; the Game scene reads it when
		// the press loads it.
		PlayerPrefs.SetInt("money", 42);
		Play.Press("My doge");
		// Full stats draw one "100%" label for each of the four stats.
		Assert.Equal(4, Engine.drawn.Count(d => d == "100%"));
		Assert.Equal("", Play.Text("dogeState"));
		Assert.Equal("doge", Sprite());
		Assert.Equal("42", Play.Text("scoreLabel"));
		Play.Press("fun");
		Assert.Equal("Shopping", Play.Scene);
		Assert.Equal((int)DogeProgress.Section.FUN, PlayerPrefs.GetInt("shopSection"));
		Assert.True(Play.Shows("fun"));
	}

	[Fact]
	public void StatsFallForTheTimeAwayAndTheDogeShrinksWithThem () {
		Play.Start();
		Saved(100, 100, 100, 60);
		Methods.saveLong("lastTimePlayed", Methods.getCurrMillis() - Constants.DAY_SECONDS * 1000L);
		Play.Press("My doge");
		// A day away takes 20 from each stat: the three at 100 show 80%, and fun goes from 60 to
		// 40%.
		Assert.Equal(3, Engine.drawn.Count(d => d == "80%"));
		Assert.True(Play.Shows("40%"));
		Assert.Equal(0.75f * 280 / 400, GameObject.Find("doge").transform.localScale.x, 3);
	}

	[Fact]
	public void AllStatsAtZeroKillTheDogeAndBackStoresTheTime () {
		Play.Start();
		Saved(0, 0, 0, 0);
		Play.Press("My doge");
		Play.Do("wait 1");
		Assert.Equal((int)DogeProgress.DogeState.DEAD, PlayerPrefs.GetInt("dogeState"));
		Assert.Null(Sprite());
		Assert.Equal("grave", GameObject.Find("dogeGrave").guiTexture.texture.name);
		Assert.Equal("Your doge went to a better place...\nBuy a new one in any shop!", Play.Text("dogeState"));
		Play.Press("back arrow");
		Assert.Equal("MainMenu", Play.Scene);
		// The stored time must lie within one second of now.
		Assert.InRange(Methods.getCurrMillis() - Methods.getLong("lastTimePlayed"), 0, 1000);
	}
}
