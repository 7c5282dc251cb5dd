/*
 * Drives the Growing Doge minigame, reached from the main menu through two presses. Mouse commands
 * steer the doge, and each one runs two frames. Waits run the game until it ends. The tests check
 * the score, the coins and record it pays, the remaining-coins line, and where screen-relative
 * objects are placed.
 */
using UnityEngine;
using Xunit;

public class GrowingDogeTests {
	static void Open () {
		Play.Press("Play minigames");
		Play.Press("Growing Doge");
	}

	[Fact]
	public void TheDogeEatsTheDonutAnEnemyEndsTheGameAndTheTapPays () {
		Play.Start();
		Open();
		GameObject doge = GameObject.Find("doge"), donut = GameObject.Find("donut");
		// 400 by 240 is the middle of the 800 by 480 screen.
		Play.Do("mouse 400 240");
		Assert.True(Play.Score() > 0);
		Assert.True(doge.transform.localScale.x > 0.16f);
		Assert.NotEqual(new Vector3(), donut.transform.position);
		// 336 pixels is 0.4 of the half-height above the middle, and at orthographic size 5 that
		// is 2 world units.
		Play.Do("mouse 400 336");
		Assert.Equal(2, doge.transform.position.y, 3);
		Play.Do("wait 200");
		int score = Play.Score();
		Assert.True(Play.Shows("New record! You've gained " + score + " coins!"));
		// The tap is button 0, the first button drawn on the game-over screen.
		Play.Do("click 0");
		Assert.True(Play.Shows("Minigames"));
		Assert.Equal(score, PlayerPrefs.GetInt("money"));
		Assert.Equal(score, PlayerPrefs.GetInt("scoreGrowingDoge"));
	}

	[Fact]
	public void TheRemainingLineSaysWhenTheScoreIsEnough () {
		Play.Start();
		// Needing 101 with 100 in hand, any score from 1 up is enough, and the extra is the score
		// minus 1.
		PlayerPrefs.SetInt("neededMoney", 101);
		PlayerPrefs.SetInt("money", 100);
		Open();
		Play.Do("mouse 400 240");
		Assert.Equal("You have enough! The extra " + (Play.Score() - 1) + " will certainly please your doge!", Play.Text("remainingLabel"));
	}

	[Fact]
	public void TheSpawnPointIsJustPastTheRightEdgeAndABottomOneSitsOnTheBottomEdge () {
		Play.Start("GrowingDogeMinigame");
		Vector3 spawn = GameObject.Find("SpawnPoint").transform.position;
		// Half the view's width is orthographic size times aspect, 5 × 800 / 480; the spawn point
		// sits 1 unit past it.
		Assert.Equal(5f * 800 / 480 + 1, spawn.x, 3);
		Assert.Equal(0, spawn.y);
		ScreenRelativePosition bottom = new GameObject("bottom").AddComponent<ScreenRelativePosition>();
		bottom.screenEdge = ScreenRelativePosition.ScreenEdge.BOTTOM;
		bottom.xOffset = 2;
		bottom.yOffset = 1;
		Play.Do("wait 1");
		// At size 5 the bottom edge is y = -5, so yOffset 1 gives -4; xOffset 2 gives x = 2.
		Assert.Equal(new Vector3(2, -4, 0), bottom.transform.position);
	}

	[Fact]
	public void AnEnemyThatLeavesTheScreenComesBackAtTheSpawnPoint () {
		Play.Start();
		Open();
		// At 0.02 s a frame, 330 frames is 6.6 s of play.
		Play.Do("wait 330");
		Vector3 enemy = GameObject.Find("enemy").transform.position;
		Assert.InRange(enemy.x, 8, GameObject.Find("SpawnPoint").transform.position.x);
		Assert.InRange(enemy.y, -4.5f, 4.5f);
		Assert.False(Play.Shows("Tap to continue"));
	}
}
