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
		new Game(output).RunAll(new StringReader("wait 5.1 # the splash\ntap 200 910\nwait 1\nkey Escape\nscreen\n"));
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal("0.00 Loaded scene main_menu", lines[0]);
		Assert.Contains("5.02 Main Camera: play bg_music (loop)", lines);
		Assert.Contains("5.14 AdMob: interstitial shown (x51, until 6.14)", lines);
		Assert.Contains("6.16 screen:", lines);
		Assert.Contains("  button btn_play (0, 688, 460x70)", lines);
		Assert.Throws<FormatException>(() => new Game(output).Command("jump 1 2"));
	}
}
