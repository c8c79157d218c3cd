/*
 * Plays whole shots in the round scenes and checks what follows a ball's fate: water, the wall,
 * the bunker, the cup or the tenth stroke. Shots are aimed by horizontal drags, lofted by a
 * vertical drag and powered by how long Hit is held; Until then runs 0.02 s frames until the
 * printed log or the drawn screen shows the outcome. It also covers the score messages and their
 * ads, the full ten-round tournament, practice reloading and the Park 2 club button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// Hit is the hit button's point for hold commands; Anywhere is a plain tap that dismisses
	/// notices and cards.
	/// </summary>
	const string Hit = "650 1090", ClubButton = "tap 100 850", Anywhere = "tap 400 400";
	/// <summary>
	/// The Real Golf-01 tee where a replayed first stroke starts.
	/// </summary>
	static readonly Vector3 Tee = new Vector3(1440, 19, 923);

	/// <summary>
	/// The "(730, 60" prefix matches the strokes label's spot in Real Golf-01 only.
	/// </summary>
	static bool Strokes(Play play, int count) => play.Shows($"label labelStyle \"{count}\" (730, 60");

	/// <summary>
	/// The notice must be absent at 3.9 s and shown at 4.1 s; the tap then puts a new ball on the
	/// tee and counts one stroke.
	/// </summary>
	static void NoticeAfterFourSecondsThenATapPlaysANewBallFromTheTee(Play play, string notice)
	{
		play.Do("wait 3.9");
		Assert.False(play.Shows(notice));
		play.Do("wait 0.2");
		Assert.True(play.Shows(notice + " (50, 390"));
		play.Do(Anywhere);
		Assert.Equal(Tee, Play.Ball.transform.position);
		Assert.True(Strokes(play, 1));
	}

	[Fact]
	public void BallInTheWaterSplashesAndANewBallIsPlayedFromTheLastSpot()
	{
		// A 98-pixel drag from right to left aims the shot; held 0.34 s it lands in the water. As
		// this is the first stroke, the last spot is the tee.
		Play play = Play.Tournament().Do("drag 449 600 351 600 1", $"hold {Hit} 0.34");
		// One more frame lets the ball be removed and the object named fwara appear.
		play.Until(() => play.Printed("Debug.Log Paani Oye")).Do("wait 0.02");
		Assert.False(Play.Ball);
		Assert.True(GameObject.Find("fwara(Clone)"));
		NoticeAfterFourSecondsThenATapPlaysANewBallFromTheTee(play, "texture water_bank");

		// In Park 3 the same notice shows, and the cleared log holds the ad line exactly once.
		play = Play.Round(3, "Park 3").Do("drag 449 600 351 600 1");
		play.Game.Lines.Clear();
		play.Do($"hold {Hit} 0.5").Until(() => play.Printed("Debug.Log Paani Oye")).Do("wait 4.2");
		Assert.True(play.Shows("texture water_bank"));
		Assert.Single(play.Game.Lines, "Unity Ads: ad shown");
	}

	[Fact]
	public void BallThatHitsTheWallIsOutOfBoundsAndPlayedAgain()
	{
		Play play = Play.Tournament().Do($"hold {Hit} 0.84");
		// Out of bounds is seen as the ball object being gone.
		play.Until(() => !Play.Ball);
		NoticeAfterFourSecondsThenATapPlaysANewBallFromTheTee(play, "texture oob");
	}

	[Fact]
	public void BallInTheBunkerStopsAndOnlyTheSandClubLiftsItOut()
	{
		// The mirror drag, left to right, sends the ball into the bunker.
		Play play = Play.Tournament().Do("drag 351 600 449 600 1", $"hold {Hit} 0.3");
		play.Until(() => play.Printed("Debug.Log Khappa Oye"));
		Vector3 lie = Play.Ball.transform.position;
		play.Do("wait 4.1");
		Assert.True(play.Shows("texture sand_bunker (50, 390"));
		play.Do(Anywhere);
		Assert.True(play.Shows("texture cc"));
		// This hold only clears the cc texture and plays stick_action once; the ball is not
		// struck.
		play.Do($"hold {Hit} 0.3", "wait 2");
		Assert.False(play.Shows("texture cc"));
		Assert.Single(play.Game.Lines, "Main Camera: play once stick_action");

		// Striking with the iron counts a second stroke but leaves the ball where it lay.
		play.Do($"hold {Hit} 0.3").Until(() => Strokes(play, 2));
		Assert.Equal(lie, Play.Ball.transform.position);
		Assert.Single(play.Game.Lines, "iron: play once hit");

		// Tap 300 1010 picks the sand club, which must lift the ball more than 5 units within 3 s.
		play.Do(ClubButton, "tap 300 1010", $"hold {Hit} 0.3").Until(() => Play.Ball.transform.position.y > lie.y + 5, 3);
		Assert.True(play.Printed("sand: play once hit"));
	}

	[Fact]
	public void HoledBallShowsTheScoreMessageThenTheScorecardThenTheNextRound()
	{
		Play play = Play.Tournament().Do($"hold {Hit} 0.56");
		// One extra frame lets the holed ball be removed.
		play.Until(() => play.Printed("Main Camera: play once holes")).Do("wait 0.02");
		Assert.False(Play.Ball);
		Assert.True(play.Shows("texture m3"));
		play.Do(Anywhere);
		// Columns at x 350 and 505 each read 1 for the holed round; x 670 reads 1 stroke minus the
		// par of 4 from the HUD, −3, and y 1065 repeats it.
		Assert.True(play.Shows("texture scard") && play.Shows("label scoreStyle \"1\" (350, 255") && play.Shows("label scoreStyle \"1\" (505, 255"));
		Assert.True(play.Shows("label scoreStyle \"-3\" (670, 255") && play.Shows("label scoreStyle \"-3\" (670, 1065"));
		play.Do(Anywhere, "wait 0.02");
		Assert.Equal("Real Golf-01", Application.loadedLevelName);
		// Round 2 reuses Real Golf-01 but starts from another tee, within 2 units of this point,
		// with killi2 and hole3 found and killi1 and hole1 not.
		Assert.Equal(0, Vector3.Distance(new Vector3(1256, 21, 244), Play.Ball.transform.position), 2);
		Assert.True(GameObject.Find("killi2") && !GameObject.Find("killi1") && GameObject.Find("hole3") && !GameObject.Find("hole1"));
		Assert.True(play.Shows("label labelStyle \"2\" (170, 60"));
	}

	[Theory]
	[InlineData(1, "Real Golf-01", 0.2f, 0.32f, "texture m2")]
	[InlineData(3, "Park 3", 0, 0.82f, "texture m2")]
	[InlineData(5, "Park 2", 0.2f, 0.44f, "texture m3")]
	public void ScoreMessageShowsEachOfItsAdsOnceWhileItStaysUp(int round, string scene, float first, float hold, string message)
	{
		// Rounds 3 and 5 in the parks and round 1 each reach the score message shown for their
		// stroke count.
		Play play = Play.Round(round, scene);
		play.Game.Lines.Clear();
		// The strokes label stands at x 730 in Real Golf-01 and at x 760 in the parks.
		if (first != 0) play.Do($"hold {Hit} {first}").Until(() => play.Shows("label labelStyle \"1\" (7"), 40);
		play.Do($"hold {Hit} {hold}").Until(() => play.Printed("Main Camera: play once holes")).Do("wait 2");
		Assert.True(play.Shows(message));
		var ads = play.Game.Lines.Where(l => l.StartsWith("Unity Ads") || l.StartsWith("AdMob")).ToList();
		Assert.Contains("Unity Ads: ad shown", ads);
		// Each ad line may appear only once while the message is up.
		Assert.Equal(ads.Distinct(), ads);
	}

	[Fact]
	public void TenthStrokeEndsTheRoundUnholed()
	{
		// Tap 300 760 picks the putter so that ten 0.02 s holds cannot hole the ball.
		Play play = Play.Tournament().Do(ClubButton, "tap 300 760");
		for (int stroke = 1; stroke <= 10; stroke++)
			play.Do($"hold {Hit} 0.02").Until(() => play.Shows("texture scard") || Strokes(play, stroke), 15);
		Assert.True(play.Shows("texture scard") && play.Shows("label scoreStyle \"10\" (350, 255") && play.Shows("label scoreStyle \"0\" (505, 255"));
		// Ten strokes against par 4 give +6, and the round moves on to 2.
		Assert.True(play.Shows("label scoreStyle \"+6\" (670, 255") && play.Shows("label scoreStyle \"+6\" (670, 1065"));
		Assert.Equal(2, Global.round);
	}

	[Fact]
	public void TournamentPlaysTenRoundsAcrossTheScenesThenCongratulates()
	{
		// Each round is holed with an aim, a loft and a hold that carry the ball into the cup: from the tee,
		// but for round 7, whose cup lies past a drive's reach and takes a first stroke.
		var rounds = new (string scene, float aim, string loft, float first, float hold)[]
		{
			("Real Golf-01", 0, null, 0, 0.56f), ("Real Golf-01", 131.7f, "1000", 0, 0.9f), ("Park 3", 0, null, 0, 0.82f),
			("Park 3", 36.2f, null, 0, 0.44f), ("Park 2", 0, null, 0, 0.68f), ("Park 2", -304.6f, null, 0, 0.88f),
			("Real Golf-01", 0, null, 0.7f, 0.14f), ("Park 2", 0, null, 0, 0.44f), ("Park 3", 0, null, 0, 0.82f), ("Park 2", 303.8f, null, 0, 0.88f),
		};
		// Play.Tournament leaves round 1 of Real Golf-01 ready to strike.
		Play play = Play.Tournament();
		for (int round = 1; round <= 10; round++)
		{
			var (scene, aim, loft, first, hold) = rounds[round - 1];
			Assert.Equal((round, scene), (Global.round, Application.loadedLevelName));
			// The aim drag is centred on x 400 with a width of aim, so 131.7 drags from 334.15 to
			// 465.85.
			if (aim != 0) play.Do($"drag {400 - aim / 2} 600 {400 + aim / 2} 600 1");
			// The loft drag starts at the loft control, 120 1100, and ends at the given height.
			if (loft != null) play.Do($"drag 120 1100 120 {loft} 0.5");
			if (first != 0) play.Do($"hold {Hit} {first}").Until(() => Strokes(play, 1));
			// Clearing the log makes the holes check below belong to this round alone.
			play.Game.Lines.Clear();
			play.Do($"hold {Hit} {hold}").Until(() => play.Printed("Main Camera: play once holes"));
			// The two taps dismiss the score message and then the scorecard.
			play.Do(Anywhere, Anywhere, "wait 0.1");
		}
		Assert.True(play.Shows("texture congrats") && play.Printed("Main Camera: play once fw"));
		// The congratulations screen stops time; its button at 400 1127 returns to the menu.
		Assert.Equal(0, Time.timeScale);
		play.Do("tap 400 1127");
		Assert.Equal("main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void PracticePlaysRound5AndHolingOutReloadsIt()
	{
		Play play = Play.Practice();
		Assert.Equal(5, Global.round);
		play.Game.Lines.Clear();
		// Holing out in practice reloads Park 2 rather than moving on, so round 5 stays.
		play.Do($"hold {Hit} 0.68").Until(() => play.Printed("Loaded scene Park 2"));
		Assert.True(play.Printed("Main Camera: play once holes"));
		play.Do("wait 0.1");
		Assert.Equal(5, Global.round);
		Assert.True(play.Shows("label labelStyle \"5\" (160, 30"));
	}

	[Fact]
	public void MenuFromAGameOpensAtOnceOnThePlayPanel()
	{
		// Pause, then the menu button, must skip the splash and show the play panel at once.
		Play play = Play.Practice().Do("tap 740 200", "tap 158 700", "wait 0.02");
		Assert.Equal("main_menu", Application.loadedLevelName);
		Assert.True(play.Shows("button btn_play") && !play.Shows("texture splash"));
	}

	[Fact]
	public void Park2ClubButtonShowsThePuttOrSandClubThatWasPicked()
	{
		Play play = Play.Practice().Do(ClubButton, "tap 300 760");
		// Rig children 3 and 4 are the putter and the sand club that the button reflects.
		Assert.True(play.Shows("button putter (10, 770") && Play.Rig.GetChild(3).gameObject.activeSelf);
		play.Do(ClubButton, "tap 300 1010");
		Assert.True(play.Shows("button sand (10, 770") && Play.Rig.GetChild(4).gameObject.activeSelf);
	}
}
