/*
 * Builds each scene in code. Register gives Engine one builder per scene name, and Engine.Load
 * runs that builder after the old objects are killed and before Awake is sent, so every field set
 * here is in place before any script wakes. Builders make named GameObjects through Object, which
 * places and scales them, then add components and fill the fields the scripts read. Textures,
 * sprites and skins are blank objects that carry only a name, and that name is what the screenshot
 * and the GUI records print.
 */
using System.Linq;
using UnityEngine;

// The game's five scenes, made in code with the objects, names and inspector values that the scripts
// look up (Unity's scene files are not written). Art is blank placeholders that carry names.
public static class Scenes {

	/// <summary>
	/// These names are the keys that Engine.Load and Application.LoadLevel use; loading a name that
	/// is not registered here throws from the dictionary lookup.
	/// </summary>
	public static void Register () {
		Engine.Register("MainMenu", MainMenu);
		Engine.Register("Game", Game);
		Engine.Register("Shopping", Shopping);
		Engine.Register("GrowingDogeMinigame", GrowingDogeMinigame);
		Engine.Register("DogeZeppelinMinigame", DogeZeppelinMinigame);
	}

	static void MainMenu () {
		Camera();
		Object("menuBackground").AddComponent<GUITexture>().texture = Texture("menu background");
		DelegateMenu menu = Object("menu").AddComponent<DelegateMenu>();
		menu.dogeClassicTexture = Texture("doge");
		menu.dogeClassicTextureHappy = Texture("happy doge");
		menu.myDogeTexture = Texture("My doge");
		menu.playMiniTexture = Texture("Play minigames");
		menu.exitTexture = Texture("Exit");
		menu.getCoinsTexture = Texture("Get coins");
		menu.growingDogeTexture = Texture("Growing Doge");
		menu.dogeZeppelinTexture = Texture("Doge Zeppelin");
		menu.backButton = Skin("back arrow");
		Object("PlayAdController").AddComponent<PlayAdController>();
	}

	static void Game () {
		Camera();
		Art(Object("doge"), "doge", 4, 4);
		// The screenshot lists its GUIText only once that text is not empty, and its disabled
		// Renderer keeps it out of the rendered lines and the visibility pass.
		GameObject state = Object("dogeState", 0, 3);
		state.AddComponent<GUIText>();
		state.AddComponent<Renderer>().enabled = false;
		GameObject grave = Object("dogeGrave");
		grave.AddComponent<GUITexture>();
		grave.AddComponent<Renderer>().enabled = false;
		Art(Object("coins", -1, 4), "coin", 1, 1);
		Text("scoreLabel");
		DogeProgress progress = Object("DogeProgress").AddComponent<DogeProgress>();
		progress.graveTexture = Texture("grave");
		progress.defaultSprite = Sprite("doge");
		progress.birdSprite = Sprite("bird doge");
		progress.lionSprite = Sprite("lion doge");
		progress.lionelSprite = Sprite("lionel doge");
		progress.sealSprite = Sprite("seal doge");
		progress.socialTexture = Texture("social");
		progress.loveTexture = Texture("love");
		progress.foodTexture = Texture("energy");
		progress.funTexture = Texture("fun");
		progress.dogeButton = Skin("doge button");
		progress.backButton = Skin("back arrow");
	}

	// Items 2 and 3 of social and 3 and 4 of fun transform the doge.
	static void Shopping () {
		Camera();
		Art(Object("doge2", 0, -2, 0.45f), "doge", 4, 4);
		Text("scoreLabel");
		ShopProgress shop = Object("ShopProgress").AddComponent<ShopProgress>();
		// Each price array is as long as its texture array below: four, four, four and five.
		shop.socialPrices = new int[] { 100, 400, 800, 1200 };
		shop.lovePrices = new int[] { 500, 1000, 1500, 2000 };
		shop.energyPrices = new int[] { 50, 300, 900, 1400 };
		shop.funPrices = new int[] { 200, 500, 1000, 1500, 2000 };
		shop.socialTextures = Textures("ball", "friend", "lion mane", "lionel mane");
		shop.loveTextures = Textures("pat", "hug", "kiss", "love letter");
		shop.energyTextures = Textures("bone", "donut", "steak", "feast");
		shop.funTextures = Textures("stick", "frisbee", "toy car", "seal suit", "bird suit");
		shop.newDogeTexture = Texture("new doge");
		shop.coinTexture = Texture("coin");
		shop.noTexture = Texture("no");
		shop.dogePrice = 500;
		shop.backButton = Skin("back arrow");
		shop.shopButton = Skin("shop button");
		shop.dialogButton = Skin("dialog button");
	}

	static void GrowingDogeMinigame () {
		Camera();
		GrowingDogeGameController controller = Object("background").AddComponent<GrowingDogeGameController>();
		controller.gameOverDialogTexture = Texture("game over");
		controller.recordDialogTexture = Texture("new record");
		// Scale 0.16 shrinks both the art and the collider, since bounds multiply size by scale: 3
		// times 0.16 gives a 0.48 box.
		GameObject doge = Object("doge", -0.5f, 0, 0.16f);
		doge.AddComponent<DogeMovement>();
		Body(doge, "doge", 3, 3);
		GameObject donut = Object("donut");
		Body(donut, "donut", 0.4f, 0.4f);
		donut.AddComponent<Rigidbody2D>();
		SpawnPoint();
		// The camera sees x from -8.33 to 8.33 (5 times the 800/480 aspect), so both enemies start
		// outside the view and are not visible yet.
		Enemy("enemy", 10, 2);
		Enemy("enemy2", 15, -2);
		Text("scoreLabel");
		Text("remainingLabel");
	}

	static void DogeZeppelinMinigame () {
		Camera();
		GameObject background = Object("background");
		DogeZeppelinGameController controller = background.AddComponent<DogeZeppelinGameController>();
		controller.gags = new string[] { "wow", "such air", "much float", "very zeppelin", "so high" };
		controller.colors = new Color[] { Color.yellow, Color.magenta, Color.green, Color.white };
		controller.gameOverDialogTexture = Texture("game over");
		controller.recordDialogTexture = Texture("new record");
		// Art returns the renderer so that its material can take the texture; an 18 by 10 sky
		// covers the camera's 16.67 by 10 view.
		Art(background, "sky", 18, 10).material.mainTexture = Texture("sky");
		Body(Object("doge", 0, 0, 0.5f), "zeppelin doge", 2, 1);
		Art(Object("airLeak"), "air leak", 0.3f, 0.3f);
		// With height 10, the top spike spans y 0 to 10 and the bottom one spans -11 to -1, which
		// leaves a gap from -1 to 0.
		Spike("topSpike", 5);
		Spike("botSpike", -6);
		SpawnPoint();
		// Each 20 by 1 collider sits just outside the view, from 5 to 6 and from -6 to -5, and has
		// no renderer.
		Bound("topBound", 5.5f);
		Bound("bottomBound", -5.5f);
		Text("scoreLabel");
		Text("remainingLabel");
	}

	/// <summary>
	/// Engine.Frame reads Camera.main, the first object that has a Camera, on every frame, and each
	/// builder makes this one first; it sits at the origin with orthographic size 5.
	/// </summary>
	static void Camera () {
		Object("Main Camera").AddComponent<Camera>();
	}

	/// <summary>
	/// The new GameObject adds itself to Engine.objects, so it joins the scene being loaded; scale
	/// is set on x and y only, and z stays 1.
	/// </summary>
	static GameObject Object (string name, float x = 0, float y = 0, float scale = 1) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.localScale = new Vector3(scale, scale, 1);
		return o;
	}

	static SpriteRenderer Art (GameObject o, string sprite, float width, float height) {
		SpriteRenderer art = o.AddComponent<SpriteRenderer>();
		art.sprite = Sprite(sprite);
		art.size = new Vector2(width, height);
		return art;
	}

	/// <summary>
	/// The collider gets the art's size, so trigger overlaps match the drawn box.
	/// </summary>
	static void Body (GameObject o, string sprite, float width, float height) {
		Art(o, sprite, width, height);
		o.AddComponent<Collider2D>().size = new Vector2(width, height);
	}

	/// <summary>
	/// The text starts empty, and the screenshot skips an empty GUIText.
	/// </summary>
	static void Text (string name) {
		Object(name).AddComponent<GUIText>();
	}

	// Just past the right edge of the screen.
	static void SpawnPoint () {
		ScreenRelativePosition position = Object("SpawnPoint").AddComponent<ScreenRelativePosition>();
		position.screenEdge = ScreenRelativePosition.ScreenEdge.RIGHT;
		position.xOffset = 1;
	}

	static void Enemy (string name, float x, float y) {
		GameObject enemy = Object(name, x, y);
		enemy.AddComponent<EnemyController>().enemySpeed = 3;
		Body(enemy, "enemy", 1, 1);
	}

	// A screen high.
	static void Spike (string name, float y) {
		GameObject spike = Object(name, 10, y);
		spike.AddComponent<SpikeController>().enemySpeed = 3;
		Body(spike, "spike", 1, 10);
	}

	static void Bound (string name, float y) {
		GameObject bound = Object(name, 0, y);
		bound.AddComponent<BoundController>();
		bound.AddComponent<Collider2D>().size = new Vector2(20, 1);
	}

	/// <summary>
	/// A blank 1 by 1 texture; the screenshot and the GUI records print only its name.
	/// </summary>
	static Texture2D Texture (string name) {
		return new Texture2D(1, 1) { name = name };
	}

	static Texture2D[] Textures (params string[] names) {
		return names.Select(Texture).ToArray();
	}

	static Sprite Sprite (string name) {
		return new Sprite { name = name };
	}

	static GUISkin Skin (string name) {
		return new GUISkin { name = name };
	}
}
