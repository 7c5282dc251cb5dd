using System;
using System.Globalization;
using System.Text;
using UnityEngine;

// The start: loads MainMenu, then reads one command a line and prints the screen after each.
public static class Program {
	const string Usage = "commands: click N | mouse X Y | hold N | wait N | quit";

	public static void Main () {
		Scenes.Register();
		PlayerPrefs.Load(".playerprefs");
		Engine.Load("MainMenu");
		Engine.Frame();
		Console.WriteLine(Usage);
		Console.WriteLine(Screenshot());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			Console.WriteLine(Command(line) ? Screenshot() : Usage);
		}
		PlayerPrefs.Save();
	}

	// Runs one command's frames; false if the line is not a command.
	public static bool Command (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int n = 0, y = 0;
		if (words.Length < 2 || !int.TryParse(words[1], out n)) return false;
		switch (words[0]) {
		case "click":
			Engine.Click(n);
			break;
		case "mouse":
			if (words.Length < 3 || !int.TryParse(words[2], out y)) return false;
			Input.mousePosition = new Vector3(n, y, 0);
			break;
		case "hold":
			Input.buttonsHeld.Add("Fire1");
			Run(n);
			Input.buttonsHeld.Remove("Fire1");
			return true;
		case "wait":
			Run(n);
			return true;
		default:
			return false;
		}
		// the frame it is taken in, then one that shows what it led to
		Run(2);
		return true;
	}

	static void Run (int frames) {
		for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
	}

	// The scene and time, the last OnGUI pass, each GUIText and GUITexture, each rendered object, the ad.
	public static string Screenshot () {
		StringBuilder s = new StringBuilder();
		s.AppendLine(string.Format(CultureInfo.InvariantCulture, "== {0}, {1:0.00}s", Application.loadedLevelName, Time.time));
		foreach (string d in Engine.drawn) s.AppendLine("  " + d.Replace("\n", " "));
		foreach (GameObject o in Engine.objects) {
			if (o.guiText && o.guiText.text != "") s.AppendLine("  " + o.name + ": " + o.guiText.text.Replace("\n", " "));
			if (o.guiTexture && o.guiTexture.texture) s.AppendLine("  " + o.name + ": " + o.guiTexture.texture.name);
			Renderer r = o.renderer;
			if (r && r.enabled) {
				Sprite sprite = r is SpriteRenderer ? ((SpriteRenderer)r).sprite : null;
				s.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0} ({1:0.00}, {2:0.00}) scale {3:0.00}{4}", o.name,
					o.transform.position.x, o.transform.position.y, o.transform.localScale.x, sprite ? " sprite " + sprite.name : ""));
			}
		}
		s.Append("  ad: " + (AndroidJavaObject.lastCall == "showAd" ? "shown" : "hidden"));
		return s.ToString();
	}
}
