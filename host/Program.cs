/*
 * The start: dotnet run --project host -- [--screen WxH] [FILE]
 * Reads commands from FILE, or else from standard input, one to a line. PlayerPrefs are kept in
 * golf/PlayerPrefs.txt under the user's local application data folder.
 */
using System;
using System.IO;
using UnityEngine;

int width = 800, height = 1280;
string file = null;
for (int i = 0; i < args.Length; i++)
{
	if (args[i] == "--screen")
	{
		string[] size = args[++i].Split('x');
		width = int.Parse(size[0]);
		height = int.Parse(size[1]);
	}
	else
		file = args[i];
}

PlayerPrefs.path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "golf", "PlayerPrefs.txt");
using TextReader commands = file == null ? Console.In : new StreamReader(file);
new Game(Console.Out, width, height).RunAll(commands);
