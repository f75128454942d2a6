// Test helper: a fresh game process (engine and the game's static state) driven through the example's host.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	public readonly List<string> Lines = new List<string>();
	public readonly Host Host;

	public Play(string scene = null)
	{
		GameData.intData.Clear();
		GameData.floatData.Clear();
		GameData.stringData.Clear();
		GameData.mute = 0;
		GameData.bgm = 0;
		GameData.sfx = 0;
		Host = new Host(Lines.Add);
		if (scene != null) {
			Host.Start(scene);
		}
	}

	/// <summary>Through a stage's loading overlay and tap prompt: time runs.</summary>
	public static readonly string[] TapStart = { "wait 2", "tap TouchStart", "wait 1" };

	public static Play Started(string scene)
	{
		Play play = new Play(scene);
		play.Run(TapStart);
		return play;
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Run(params string[] commands)
	{
		int from = Lines.Count;
		foreach (string command in commands) {
			Host.Run(command);
		}
		return string.Join("\n", Lines.Skip(from));
	}

	/// <summary>Frames until the condition holds (at most 10 s).</summary>
	public void Until(Func<bool> done)
	{
		for (int i = 0; i < 600 && !done(); i++) {
			Host.Step();
		}
		Assert.True(done());
	}

	/// <summary>No callback threw.</summary>
	public void Clean()
	{
		Assert.DoesNotContain(Lines, l => l.StartsWith("exception:"));
	}

	public bool Saw(string text)
	{
		return Lines.Any(l => l.Contains(text));
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
