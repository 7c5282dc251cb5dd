/*
 * Goes from the main menu through "My doge" into a shop section and presses its items. Tests cover
 * a purchase and the coins, stat and doge state it changes. They also cover the missing-coins
 * screen with its ad and minigame link, the dead doge's single offer, and the price and gain
 * labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests {
	static void Shop (string section) {
		Play.Press("My doge");
		Play.Press(section);
	}

	[Fact]
	public void PurchaseTakesTheCoinsCapsTheStatTransformsTheDogeAndReturns () {
		Play.Start();
		PlayerPrefs.SetInt("money", 1000);
		Shop("social");
		// Social is set after entering the shop, so the purchase adds to 90. The result is
		// asserted at 100, not above.
		PlayerPrefs.SetFloat("social", 90);
		Play.Press("lion mane");
		Assert.True(Play.Shows("Buy this for 800?"));
		Play.Press("purchase");
		Assert.Equal("Game", Play.Scene);
		// 1000 coins minus the price of 800 leaves 200.
		Assert.Equal(200, PlayerPrefs.GetInt("money"));
		Assert.Equal(100, PlayerPrefs.GetFloat("social"), 2);
		Assert.Equal((int)ShopProgress.DogeState.LION, PlayerPrefs.GetInt("dogeState"));
		Assert.Equal("lion doge", ((SpriteRenderer)GameObject.Find("doge").renderer).sprite.name);
	}

	[Fact]
	public void TooFewCoinsTellHowManyAreMissingAndSendToTheMinigame () {
		Play.Start();
		PlayerPrefs.SetInt("money", 100);
		Shop("social");
		Play.Press("lion mane");
		// 800 minus the 100 in hand is 700.
		Assert.True(Play.Shows("you need 700 more coins"));
		Assert.True(Play.AdShown);
		Play.Press("back");
		Assert.False(Play.Shows("Not enough money!"));
		// Going back hides the ad that the missing-coins screen showed.
		Assert.False(Play.AdShown);
		Play.Press("lion mane");
		Play.Press("play minigame!");
		Assert.Equal("GrowingDogeMinigame", Play.Scene);
		Assert.Equal(800, PlayerPrefs.GetInt("neededMoney"));
		Assert.Equal("700 more needed to buy what you wanted!", Play.Text("remainingLabel"));
	}

	[Fact]
	public void ADeadDogeIsOnlyOfferedANewOneThatRestoresTheStats () {
		Play.Start();
		PlayerPrefs.SetInt("money", 600);
		// With firstTime set and no stats stored, every stat reads 0, which gives the dead doge.
		// Its section then offers only the back arrow and a new doge.
		PlayerPrefs.SetInt("firstTime", 1);
		Shop("love");
		Assert.Equal(new[] { "[0] back arrow", "[1] new doge" }, Engine.drawn.Where(d => d.StartsWith("[")));
		Play.Press("new doge");
		Assert.True(Play.Shows("Buy this for 500?"));
		Play.Press("purchase");
		// 600 minus 500 leaves 100.
		Assert.Equal(100, PlayerPrefs.GetInt("money"));
		Assert.Equal((int)ShopProgress.DogeState.DEFAULT, PlayerPrefs.GetInt("dogeState"));
		foreach (string stat in new[] { "social", "love", "energy", "fun" }) Assert.Equal(100, PlayerPrefs.GetFloat(stat));
		Assert.Contains("[2] hug", Engine.drawn);
	}

	[Fact]
	public void TheGainStepsUpWithThePrice () {
		Play.Start();
		Shop("love");
		// Each gain label is the price divided by 20, for example 1500 gives +75.
		Assert.Equal(new[] { "500", "+25", "1000", "+50", "1500", "+75", "2000", "+100" },
			Engine.drawn.Where(d => char.IsDigit(d[0]) || d[0] == '+'));
	}
}
