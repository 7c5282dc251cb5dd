using System.Linq;
using UnityEngine;
using Xunit;

// One engine for the whole process: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the player's own scenes from fresh preferences, with the player's own commands.
static class Play {
	static Play () {
		// Runs once, before the first Start loads any scene.
		Scenes.Register();
	}

	public static void Start (string scene = "MainMenu") {
		// Nothing from the last test may carry over: preferences, held buttons, ad call or quit.
		PlayerPrefs.DeleteAll();
		Input.buttonsHeld.Clear();
		Input.mousePosition = new Vector3();
		AndroidJavaObject.lastCall = null;
		Engine.quit = false;
		Engine.Load(scene);
		// One frame draws the first screen, so Press can find its buttons.
		Engine.Frame();
	}

	public static void Do (string command) {
		// A command the program rejects fails the test.
		Assert.True(Program.Command(command));
	}

	// Clicks the one button of the last screen that shows this.
	public static void Press (string button) {
		// Entries read "[n] label"; "[12] hug" gives "12". Single fails if no button or several
		// show the label.
		string shown = Engine.drawn.Single(d => d.EndsWith("] " + button));
		Do("click " + shown.Substring(1, shown.IndexOf(']') - 1));
	}

	public static bool Shows (string text) {
		return Engine.drawn.Contains(text);
	}

	public static string Scene {
		get { return Application.loadedLevelName; }
	}

	public static string Text (string name) {
		return GameObject.Find(name).guiText.text;
	}

	public static int Score () {
		// "Score: 57" gives 57.
		return int.Parse(Text("scoreLabel").Substring("Score: ".Length));
	}

	public static bool AdShown {
		get { return AndroidJavaObject.lastCall == "showAd"; }
	}
}
