/*
 * Plays the Doge Zeppelin minigame. Holding Fire1 for N frames lifts the zeppelin, and waiting
 * without holding lets it fall. The tests check the score, the coins and record paid by the end
 * tap, when the ad shows, and where the spikes come back.
 */
using UnityEngine;
using Xunit;

public class ZeppelinTests {
	static void Open () {
		Play.Press("Play minigames");
		Play.Press("Doge Zeppelin");
	}

	[Fact]
	public void FireLiftsTheZeppelinTheScoreGrowsABoundEndsTheGameAndTheTapPays () {
		Play.Start();
		Open();
		Transform zeppelin = GameObject.Find("doge").transform;
		// Fire1 is held for 20 frames and released afterwards.
		Play.Do("hold 20");
		Assert.True(zeppelin.localScale.x > 0.5f);
		Assert.True(zeppelin.position.y > 0);
		int early = Play.Score();
		Play.Do("hold 80");
		int score = Play.Score();
		Assert.True(score > early);
		Assert.True(Play.Shows("New record! You've gained " + score + " coins!"));
		Play.Do("click 0");
		Assert.True(Play.Shows("Minigames"));
		Assert.Equal(score, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void ALowerScoreThanTheTopIsNoRecord () {
		Play.Start();
		// A top of 100000 cannot be beaten in 100 frames, so the record stays and only the coins
		// are added.
		PlayerPrefs.SetInt("scoreZeppelin", 100000);
		Open();
		Play.Do("hold 100");
		int score = Play.Score();
		Assert.True(Play.Shows("You've gained " + score + " coins!"));
		Play.Do("click 0");
		Assert.Equal(100000, PlayerPrefs.GetInt("scoreZeppelin"));
		Assert.Equal(score, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void TheAdShowsAtGameOverAndTheTapHidesIt () {
		Play.Start();
		// The menu reads showAd and shows the ad on the next frame. Clearing it before opening the
		// game hides the ad again.
		PlayerPrefs.SetInt("showAd", 1);
		Play.Do("wait 1");
		Assert.True(Play.AdShown);
		PlayerPrefs.SetInt("showAd", 0);
		Open();
		Assert.False(Play.AdShown);
		// 400 frames, 8 s, with nothing held, is enough for the game to end.
		Play.Do("wait 400");
		Assert.True(Play.AdShown);
		Play.Do("click 0");
		Assert.False(Play.AdShown);
	}

	[Fact]
	public void SpikesComeBackWithAGapForTheZeppelin () {
		Play.Start();
		Open();
		Play.Do("wait 400");
		Vector3 top = GameObject.Find("topSpike").transform.position, bottom = GameObject.Find("botSpike").transform.position;
		Assert.InRange(top.x, 0, GameObject.Find("SpawnPoint").transform.position.x);
		Assert.Equal(top.x, bottom.x);
		Assert.InRange(top.y, 5, 10);
		// The top spike sits 10 + 2 × zepHeight above the bottom one, which leaves the gap.
		Assert.Equal(10 + 2 * DogeZeppelinGameController.zepHeight, top.y - bottom.y, 3);
	}
}
