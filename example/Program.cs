// The example's start: plays a scene of the game from typed commands (see README).
// dotnet run --project example -- [SCENE] [--prefs FILE]
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string scene = "0";
		string prefs = "prefs.txt";
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--prefs" && i + 1 < args.Length) {
				prefs = args[++i];
			} else {
				scene = args[i];
			}
		}
		Host host = new Host(Console.WriteLine);
		PlayerPrefs.Load(prefs);
		host.Start(scene);
		string line;
		while (!host.Ended && (line = Console.ReadLine()) != null) {
			host.Run(line);
		}
		PlayerPrefs.Save();
	}
}
