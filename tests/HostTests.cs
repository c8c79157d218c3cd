/*
 * Runs one scripted session through the Game host and checks its printed log: each line carries
 * the scaled time with two decimals, and a line repeated over consecutive frames is folded into
 * one entry with its count and last time. An unknown command word throws a FormatException.
 */
using System;
using System.IO;
using Xunit;

public class HostTests
{
	[Fact]
	public void PrintsEachLineWithItsTimeAndALineRepeatedFrameAfterFrameOnceWithACount()
	{
		var output = new StringWriter();
		new Play(); // fresh statics and store for the launch below
		new Game(output).RunAll(new StringReader("wait 5.1 # the splash\ntap 200 720\ntap 400 400\nwait 0.1\nhold 650 1090 0.56\nwait 9\nscreen\n"));
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal("0.00 Loaded scene main_menu", lines[0]);
		Assert.Contains("5.02 Main Camera: play bg_music (loop)", lines);
		// 63 frames at 0.02 s span 62 gaps, so the first print at 13.62 plus 1.24 s gives the last
		// at 14.86.
		Assert.Contains("13.62 Debug.Log jeetny py adlagya hy ye wala  (x63, until 14.86)", lines);
		Assert.Contains("14.86 screen:", lines);
		Assert.Contains("  texture m3 (223.6, 608.5, 352.8x63)", lines);
		Assert.Throws<FormatException>(() => new Game(output).Command("jump 1 2"));
	}
}
