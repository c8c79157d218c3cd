using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A launch of the game, driven by the host's commands, with its own PlayerPrefs store.</summary>
public class Play
{
	// Each launch starts with the game's static fields as a new process has them.
	static readonly List<(FieldInfo field, object value)> initial = typeof(Global).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

	public readonly Game Game;

	public Play(string prefs = null, int width = 800, int height = 1280)
	{
		foreach (var (field, value) in initial) field.SetValue(null, value is Array a ? a.Clone() : value);
		PlayerPrefs.path = prefs;
		Game = new Game(TextWriter.Null, width, height);
	}

	/// <summary>The tournament's first round, reached through the play button.</summary>
	public static Play Tournament() => new Play().Do("wait 5.1", "tap 200 720", "tap 400 400", "wait 0.1");

	/// <summary>Practice in Park 2, reached through the practice button.</summary>
	public static Play Practice() => new Play().Do("wait 5.1", "tap 200 810", "tap 400 400", "wait 0.1");

	/// <summary>A round's scene, loaded with Global.round set.</summary>
	public static Play Round(int round, string scene)
	{
		Play play = new Play();
		Global.round = round;
		Application.LoadLevel(scene);
		return play.Do("wait 0.1");
	}

	public Play Do(params string[] commands)
	{
		foreach (string command in commands) Game.Command(command);
		return this;
	}

	/// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
	public Play Until(Func<bool> condition, float seconds = 30)
	{
		for (int i = 0; i < seconds * 50 && !condition(); i++) Game.Command("wait 0.02");
		Assert.True(condition());
		return this;
	}

	public bool Shows(string drawn) => Engine.screen.Any(s => s.StartsWith(drawn));
	public bool Printed(string line) => Game.Lines.Contains(line);
	public static GameObject Ball => GameObject.Find("Ball(Clone)");
	public static Transform Rig => GameObject.Find("samaan").transform;
}
