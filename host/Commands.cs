// The start's commands, one a line: tap NAME, tilt X, hold, release, back, type TEXT,
// wait SECONDS, show, quit. The tests drive the same scene through them.
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Commands
{
	/// <summary>Builds the scene, as Unity loads it, and lets it run for a second.</summary>
	public static void Start(string prefsPath)
	{
		// Set before the scene loads, so whatever the scene reads from PlayerPrefs while loading
		// comes from this file.
		Engine.PrefsPath = prefsPath;
		Engine.LoadScene(Scene.Build);
		// A second is longer than the default 0.25-second entry of GUIItemsManager, so the first
		// screens are Settled and take taps once Start returns.
		Engine.Run(1);
	}

	/// <summary>Runs one command; false when it is quit.</summary>
	public static bool Run(string line, TextWriter output)
	{
		line = line.Trim();
		// The first space splits verb from argument: "type hello world" gives verb "type" and arg
		// "hello world"; a blank line gives verb "" and does nothing.
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
		switch (verb)
		{
			case "tap":
				if (!Engine.Tap(arg)) output.WriteLine("no button " + arg + " is shown");
				break;
			case "tilt":
				// Invariant culture reads "0.5" the same on every locale; text that is not a
				// number throws from float.Parse, which Run does not catch.
				Engine.Tilt(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "hold": Engine.Hold(); break;
			// Release and back step one frame so their effect is applied before the next command;
			// hold does not step.
			case "release": Engine.Release(); Engine.Frame(); break;
			case "back": Engine.Back(); Engine.Frame(); break;
			case "type":
				// The text is still typed after the warning.
				if (!Engine.KeyboardOpen) output.WriteLine("no keyboard is open");
				Engine.Type(arg);
				Engine.Frame();
				break;
			case "wait":
				Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "show": Show(output); break;
			case "quit": return false;
			case "": break;
			default: output.WriteLine("unknown command " + verb); break;
		}
		return true;
	}

	// Part of a screen that is making its exit.
	static bool Leaving(Transform t)
	{
		// Walks up through every parent, so a button nested anywhere under an exiting screen
		// counts as leaving.
		for (; t != null; t = t.parent)
			if (t.GetComponent<GUIItemsManager>() != null && t.GetComponent<GUIItemsManager>().State == eGUI_ITEMS_MANAGER_STATE.Exiting) return true;
		return false;
	}

	static void Show(TextWriter output)
	{
		// A copied list, so objects created or destroyed while writing do not disturb the loop.
		foreach (GameObject go in Engine.SceneObjects.ToList())
		{
			ScreenManager manager = go.GetComponent<ScreenManager>();
			if (manager == null || !go.activeInHierarchy) continue;
			// Enumerating a Transform yields only its direct children, the screens the manager
			// loaded; "(Clone)" is the suffix Unity gives instantiated copies.
			string screens = string.Join(", ", go.transform.Cast<Transform>()
				.Select(t => t.GetComponent<GUIItemsManager>())
				.Where(s => s != null && s.State != eGUI_ITEMS_MANAGER_STATE.Exiting)
				.Select(s => s.name.Replace("(Clone)", "")));
			output.WriteLine("screen " + go.name + ": " + screens + (manager.IsInputEnabled ? "" : " (input off)"));
		}
		var shown = Engine.SceneObjects.Where(go => go.activeInHierarchy && !Leaving(go.transform)).ToList();
		// Only objects with both GUIItem and GUITexture count, so a mission task text carrying a
		// GUIItem is printed as text, not as a button.
		output.WriteLine("buttons: " + string.Join(", ", shown.Where(go => go.GetComponent<GUIItem>() != null && go.GetComponent<GUITexture>() != null).Select(go => go.name)));
		foreach (GameObject go in shown)
		{
			GUIText text = go.GetComponent<GUIText>();
			if (text != null && text.enabled && text.text != "") output.WriteLine("text " + go.name + ": " + text.text);
		}
		foreach (string b in Engine.GuiButtons) output.WriteLine("button " + b);
		PlayerController player = PlayerController.instance;
		output.WriteLine("coins (C1): " + PlayerPrefs.GetInt("C1"));
		if (ScoreHandler._instance != null) output.WriteLine("score: " + ScoreHandler._instance._playerScore);
		if (player != null)
		{
			// The first active model is reported as the car in use.
			GameObject car = player.CarPlayer.FirstOrDefault(c => c.activeSelf);
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "player: position {0}, speed {1}, car {2}",
				player.transform.position, player._PlayerDisplaySpeed, car != null ? car.name : "none"));
		}
	}
}
