// The start: builds the scene, then reads one command a line from standard input (see Commands).
// PlayerPrefs are kept in the file PLAYERPREFS names, or in PlayerPrefs.prefs in the current folder.
using System;

public static class Program
{
	public static void Main()
	{
		Commands.Start(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.prefs");
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Commands.Run(line, Console.Out)) break;
	}
}
