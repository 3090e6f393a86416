// Drives the start's scene through its own commands, on a PlayerPrefs file of the test's own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	protected readonly StringWriter Err = new StringWriter();
	readonly TextWriter oldErr = Console.Error;

	protected Play() { Console.SetError(Err); }

	/// <summary>Starts on a file that holds these saved values (none: a first start).</summary>
	protected void Start(params (string key, object value)[] saved)
	{
		File.WriteAllLines(prefs, saved.Select(kv => (kv.value is int ? "i" : kv.value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.key) + "\t" + Uri.EscapeDataString(kv.value.ToString())));
		Commands.Start(prefs);
	}

	/// <summary>A returning player: tutorial done, today's bonus taken, with these coins.</summary>
	protected void Ready(int coins = 0)
	{
		DateTime now = DateTime.Now;
		Start(("TutorialChecKey", 1), ("C1", coins), ("StoredDateTime", now.Year + "_" + now.Month + "_" + now.Day + "_0_0_0"));
	}

	protected void Restart() { Commands.Start(prefs); }

	protected string Do(params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string c in commands) Commands.Run(c, output);
		return output.ToString();
	}

	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>The screen each ScreenManager holds, e.g. "GUIHandler: MainMenuScreen".</summary>
	protected string Screens() { return Do("show").Split('\n').Where(l => l.StartsWith("screen ")).Aggregate("", (a, l) => a + l.Substring(7).Trim() + "\n"); }

	protected static string Shown(string name) { GameObject go = GameObject.Find(name); return go == null ? null : go.GetComponent<GUIText>().text; }

	protected static PlayerController Player { get { return PlayerController.instance; } }

	/// <summary>Starts a run from the main menu, with no police chase unless the test asks, and lets the countdown pass.</summary>
	protected void Drive()
	{
		Do("tap Play");
		GamePlayHandler.instance._bIsPoliceActive = false;
		Do("wait 3.5");
	}

	protected void Crash() { Do("tilt 1", "wait 2", "tilt 0"); }

	public void Dispose()
	{
		Console.SetError(oldErr);
		Platform.PhonePlatform.AnswerPurchasesForTest(false);
		ScoreHandler.ResurrectCount = 0;
		ScoreHandler._upgradeCountValue = 0;
		File.Delete(prefs);
	}
}
