/*
 * Runs the game from the host's commands, one frame of 0.02 s at a time, and prints what a player
 * would see and hear. Each printed line starts with the game time; a line that repeats frame after
 * frame is printed once, with a count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Game
{
	class Run
	{
		public string text;
		public int first, last, count;
	}

	readonly TextWriter output;
	readonly List<Run> pending = new List<Run>();
	readonly Dictionary<string, Run> open = new Dictionary<string, Run>();

	/// <summary>Every line the game printed, in order, without times.</summary>
	public List<string> Lines { get; } = new List<string>();

	public Game(TextWriter output, int width = 800, int height = 1280)
	{
		this.output = output;
		Screen.width = width;
		Screen.height = height;
		Engine.output = Print;
		Engine.sceneBuilder = scene =>
		{
			Scenes.Build(scene);
			foreach (GameObject o in Engine.activeObjects) Print($"  {o.name} {o.transform.position}");
		};
		Engine.Launch("main_menu");
	}

	/// <summary>Runs one command; false when the game has quit.</summary>
	public bool Command(string line)
	{
		string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return !Engine.quit;
		float N(int i) => float.Parse(words[i + 1], CultureInfo.InvariantCulture);
		Vector2 Point(int i) => new Vector2(N(i), N(i + 1));
		switch (words[0])
		{
			case "wait":
				Frames(Ticks(N(0)), null, default);
				break;
			case "tap":
				Frame(TouchPhase.Began, Point(0));
				Frame(TouchPhase.Ended, Point(0));
				break;
			case "hold":
				Frame(TouchPhase.Began, Point(0));
				Frames(Ticks(N(2)) - 1, TouchPhase.Stationary, Point(0));
				Frame(TouchPhase.Ended, Point(0));
				break;
			case "drag":
				Frame(TouchPhase.Began, Point(0));
				int steps = Ticks(N(4));
				for (int k = 1; k <= steps && !Engine.quit; k++)
					Frame(TouchPhase.Moved, new Vector2(N(0) + (N(2) - N(0)) * k / steps, N(1) + (N(3) - N(1)) * k / steps));
				Frame(TouchPhase.Ended, Point(2));
				break;
			case "key" when words.Length == 2 && words[1] == "Escape":
				Frame(null, default, true);
				break;
			case "screen":
				Flush();
				output.WriteLine($"{Clock(Engine.frame)} screen:");
				foreach (string drawn in Engine.screen) output.WriteLine("  " + drawn);
				foreach (GameObject o in Engine.activeObjects) output.WriteLine($"  object {o.name} {o.transform.position}");
				break;
			default:
				throw new FormatException("unknown command: " + line);
		}
		return !Engine.quit;
	}

	/// <summary>Runs the commands of a file or of standard input, to the last one or to the game's quit.</summary>
	public void RunAll(TextReader commands)
	{
		for (string line; (line = commands.ReadLine()) != null && Command(line);) { }
		Flush();
	}

	static int Ticks(float seconds) => Math.Max(1, (int)Math.Round(seconds / 0.02f));

	void Frames(int count, TouchPhase? phase, Vector2 point)
	{
		for (int i = 0; i < count && !Engine.quit; i++) Frame(phase, point);
	}

	void Frame(TouchPhase? phase, Vector2 point, bool escape = false)
	{
		if (Engine.quit) return;
		Engine.Step(phase, point, escape);
		// A run of a line ends when a frame goes by without it; runs are printed in the order they began.
		while (pending.Count > 0 && pending[0].last < Engine.frame) Write(pending[0]);
	}

	void Print(string text)
	{
		Lines.Add(text);
		if (open.TryGetValue(text, out Run run) && run.last >= Engine.frame - 1)
		{
			run.count++;
			run.last = Engine.frame;
			return;
		}
		run = open[text] = new Run { text = text, first = Engine.frame, last = Engine.frame, count = 1 };
		pending.Add(run);
	}

	void Flush()
	{
		while (pending.Count > 0) Write(pending[0]);
	}

	void Write(Run run)
	{
		pending.RemoveAt(0);
		if (open.TryGetValue(run.text, out Run current) && current == run) open.Remove(run.text);
		output.WriteLine($"{Clock(run.first)} {run.text}" + (run.count > 1 ? $" (x{run.count}, until {Clock(run.last)})" : ""));
	}

	static string Clock(int frame) => (frame * 0.02).ToString("F2", CultureInfo.InvariantCulture);
}
