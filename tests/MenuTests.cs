/*
 * Drives the main menu through Play launches: the splash, the music and sound toggles and their
 * stored choice, help with its interstitial, the quit dialog, the privacy link and the two
 * game-start screens. Each check looks at what is drawn (Shows matches a prefix of a drawn entry)
 * or at what was printed, along with the Global fields and PlayerPrefs.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Tap points in the default 800x1280 screen space of Play.
	/// </summary>
	const string PlayButton = "tap 200 720", PracticeButton = "tap 200 810", HelpButton = "tap 200 910";
	const string MusicButton = "tap 100 1085", SoundButton = "tap 220 1085";

	[Fact]
	public void FirstLaunchShowsTheSplashForFiveSecondsThenThePlayPanelWithMusic()
	{
		// Escape during the splash does not skip it: at 4.9 s it is still drawn and no music has
		// started, and 0.2 s later the play panel and music are up.
		Play play = new Play().Do("wait 2", "key Escape", "wait 2.9");
		Assert.True(play.Shows("texture splash"));
		Assert.False(play.Printed("Main Camera: play bg_music (loop)"));
		play.Do("wait 0.2");
		Assert.True(play.Shows("button btn_play"));
		Assert.False(play.Shows("texture splash"));
		Assert.True(play.Printed("Main Camera: play bg_music (loop)"));
	}

	[Fact]
	public void MusicButtonTogglesTheMusicAndTheChoiceHoldsAtTheNextLaunch()
	{
		// A random temp file gives both launches one private prefs store, which is deleted at the
		// end.
		string prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Play play = new Play(prefs).Do("wait 5.1", MusicButton);
		Assert.True(play.Printed("Main Camera: stop bg_music"));
		Assert.True(play.Shows("button music_off (50, 1035"));
		// The stored music value is 1 after turning music off and 0 after turning it back on.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));

		play.Do(MusicButton);
		// One play line is from launch and one from switching the music back on.
		Assert.Equal(2, play.Game.Lines.Count(l => l == "Main Camera: play bg_music (loop)"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));

		// Leaving music off means the next launch, on the same store, must start with it off and
		// silent.
		play.Do(MusicButton);
		Play next = new Play(prefs).Do("wait 5.1");
		Assert.True(next.Shows("button music_off"));
		Assert.False(next.Printed("Main Camera: play bg_music (loop)"));
		File.Delete(prefs);
	}

	[Fact]
	public void SoundButtonTogglesSoundAndNoClickIsPlayedWithSoundOff()
	{
		Play play = new Play().Do("wait 5.1", SoundButton);
		Assert.True(play.Shows("button sound_off"));
		// With sound off, opening help and leaving by Escape gives no click; the sound tap turns
		// it back on, so the next help tap clicks.
		play.Do(HelpButton, "key Escape", SoundButton);
		Assert.False(play.Printed("Main Camera: play once click_sound"));

		play.Do(HelpButton);
		Assert.True(play.Printed("Main Camera: play once click_sound"));
	}

	[Fact]
	public void HelpButtonShowsAnAdAndClosesByItsButtonOrTheBackKey()
	{
		Play play = new Play().Do("wait 5.1");
		play.Game.Lines.Clear();
		play.Do(HelpButton, "wait 1");
		Assert.True(play.Shows("texture help_bg"));
		// The click comes first, then the interstitial is shown and only after that requested
		// again.
		Assert.Equal(new[] { "Main Camera: play once click_sound", "AdMob: interstitial shown", "AdMob: interstitial requested" }, play.Game.Lines);

		play.Do("tap 350 1120");
		Assert.True(play.Shows("button btn_play"));
		play.Do(HelpButton, "key Escape");
		Assert.True(play.Shows("button btn_play"));
		Assert.Equal(2, play.Game.Lines.Count(l => l == "AdMob: interstitial shown"));
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogWhoseNoReturnsAndYesEndsTheRun()
	{
		Play play = new Play().Do("wait 5.1", "key Escape");
		Assert.True(play.Shows("texture quit_bg (272, 512, 256x256)"));
		// Command returns true while the run goes on; the tap on Yes ends it and returns false.
		Assert.True(play.Game.Command("tap 478 680"));
		Assert.True(play.Shows("button btn_play"));

		play.Do("key Escape");
		Assert.False(play.Game.Command("tap 278 680"));
		Assert.True(play.Printed("Application.Quit"));
	}

	[Fact]
	public void PrivacyPolicyButtonOpensItsAddress()
	{
		Play play = new Play().Do("wait 5.1", "tap 715 22");
		Assert.True(play.Printed("OpenURL http://www.studio.example/privacy-policy.html"));
	}

	[Fact]
	public void PracticeButtonShowsItsScreenThenLoadsPark2InPracticeMode()
	{
		Play play = new Play().Do("wait 5.1", PracticeButton);
		Assert.True(play.Shows("texture sc1"));
		play.Do("tap 400 400");
		Assert.Equal(0, Global.mode);
		Assert.True(play.Shows("texture lod"));
		Assert.Equal("Park 2", Application.loadedLevelName);
	}

	[Fact]
	public void PlayButtonShowsItsScreenThenStartsTheTournamentWithAnAd()
	{
		Play play = new Play().Do("wait 5.1", PlayButton);
		Assert.True(play.Shows("texture sc2"));
		// Setting round 4 first shows that starting the tournament resets the mode and round to
		// (1, 1).
		Global.round = 4;
		play.Do("tap 400 400");
		Assert.Equal((1, 1), (Global.mode, Global.round));
		Assert.True(play.Printed("Unity Ads: ad shown"));
		Assert.Equal("Real Golf-01", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsAreHitAtTheirPlaceScaledToTheScreen()
	{
		// On 1080x1920 the scale is 1.35 across and 1.5 down, so the practice button's 460x70 box
		// at y 780 becomes 621x105 at y 1170. Tap 300 800 would hit it on the default screen but
		// misses here; 615 1270 lies inside the scaled box.
		Play play = new Play(null, 1080, 1920).Do("wait 5.1", "tap 300 800");
		Assert.True(play.Shows("button btn_practice (0, 1170, 621x105)"));
		play.Do("tap 615 1270");
		Assert.True(play.Shows("texture sc1"));
	}
}
