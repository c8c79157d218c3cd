/*
 * Checks a single shot from setup to rest: the HUD labels, aiming by turning the rig around the
 * ball, the loft control, the power bar, the strike's velocity, the two camera scripts, the club
 * panel, pause and the arrow above the cup. Shots start from Play.Tournament, Play.Practice or
 * Play.Round, and the results are read from drawn prefixes, printed lines, the Rigidbody and
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShotTests
{
	const string Hit = "650 1090", ClubButton = "tap 100 850", PauseButton = "tap 740 200";

	[Fact]
	public void HudShowsRoundStrokesParAndYardsWithAHintWhenTheCupIsOffToOneSide()
	{
		Play play = Play.Tournament();
		// Round 1, 0 strokes, par 4 and 150 yards; the tee at (1440, 19, 923) lies 300 units from
		// the cup point at (1440, 18, 623), and 300 / 2 gives 150.
		Assert.True(play.Shows("label labelStyle \"1\" (170, 60"));
		Assert.True(play.Shows("label labelStyle \"0\" (730, 60"));
		Assert.True(play.Shows("label labelStyle \"4\" (170, 160"));
		Assert.True(play.Shows("label dis \"150 Y\""));
		Assert.False(play.Shows("texture sajay") || play.Shows("texture khabay"));
		play.Do("drag 400 600 300 600 1");
		// A 100-pixel drag to the left turns the cup off to one side, which shows the sajay hint.
		Assert.True(play.Shows("texture sajay (40, 370"));

		play = Play.Practice();
		Assert.True(play.Shows("label labelStyle \"5\" (420, 30"));
		Assert.True(play.Shows("label dis \"200 Y\""));
	}

	[Fact]
	public void DragTurnsTheRigRoundTheBallAndTheShotFollows()
	{
		Play play = Play.Tournament();
		Vector3 ball = Play.Ball.transform.position;
		play.Do("drag 300 600 400 600 1");
		// A 100-pixel drag to the right turns the rig 12.75° from 180°, and the rig stays 29 units
		// from a point 6 above the ball.
		Assert.Equal(180 + 12.75f, Play.Rig.eulerAngles.y, 1);
		Assert.Equal(29, Vector3.Distance(Play.Rig.position, ball + new Vector3(0, 6, 0)), 2);
		Assert.True(play.Shows("texture khabay"));

		play.Do($"hold {Hit} 0.2", "wait 0.5");
		Vector3 v = Play.Ball.GetComponent<Rigidbody>().velocity;
		// The velocity's heading, atan2(x, z) plus 360, must match the rig's yaw, so the shot goes
		// where the rig faces.
		Assert.Equal(180 + 12.75f, MathF.Atan2(v.x, v.z) * Mathf.Rad2Deg + 360, 1);
	}

	[Fact]
	public void LoftControlSetsHpFromTheTouchAndALowerHpGivesAHigherShot()
	{
		// Each Apex call plays a fresh Park 3 round and keeps the highest ball y until the ball
		// has passed 10 and fallen below 9.2.
		float Apex(string loft)
		{
			Play round = Play.Round(3, "Park 3").Do(loft, $"hold {Hit} 0.3");
			float top = 0;
			round.Until(() => (top = Math.Max(top, Play.Ball.transform.position.y)) > 10 && Play.Ball.transform.position.y < 9.2f);
			return top;
		}
		Play play = Play.Round(3, "Park 3");
		Assert.True(play.Shows("texture dot (88, 1050"));
		play.Do("drag 120 1100 120 1000 0.5");
		// A 100-pixel drag up sets hp to 280 and moves the dot from y 1050 to 1010.
		Assert.Equal(280, Controller_3.hp);
		Assert.True(play.Shows("texture dot (88, 1010"));
		// Dragging down to 1160 must top dragging up to 1000 by more than 20 units.
		Assert.True(Apex("drag 120 1100 120 1160 0.5") > Apex("drag 120 1100 120 1000 0.5") + 20);

		// On a tall screen the loft goes high enough for a shot of either swing club to land within a second;
		// the ball still comes to rest.
		foreach (bool iron in new[] { false, true })
		{
			// Every point is the default one scaled by 1.35 and 1.5: play at 270 1080, confirm at
			// 540 600, and for the iron the club button at 135 1275 and its row at 405 765.
			play = new Play(null, 1080, 1920).Do("wait 5.1", "tap 270 1080", "tap 540 600", "wait 0.1");
			if (iron) play.Do("tap 135 1275", "tap 405 765");
			// The loft drag from 162 1650 to 162 1540 and the hold at 877 1635 are the default 120
			// 1100 to 120 1027 and 650 1090.
			play.Do("drag 162 1650 162 1540 0.5", "hold 877 1635 0.2");
			play.Until(() => Play.Ball.GetComponent<Rigidbody>().velocity.magnitude == 0 && Play.Ball.transform.position.z < 920, 10);
		}
	}

	[Fact]
	public void HoldingHitFillsThePowerBarAndTheReleasedSwingStrikesTheBall()
	{
		Play.Tournament().Do($"hold {Hit} 1");
		// A 1 s hold leaves the bar at 5 and a 1.48 s hold at about 2.5, so the value does not
		// keep rising with the hold.
		Assert.Equal(5, Controller.variable);
		Play.Tournament().Do($"hold {Hit} 1.48");
		Assert.InRange(Controller.variable, 2.4f, 2.6f);

		Play play = Play.Tournament().Do($"hold {Hit} 0.2");
		play.Until(() => play.Printed("iron: play once hit"), 1).Do("wait 0.02");
		Vector3 v = Play.Ball.GetComponent<Rigidbody>().velocity;
		// Under the Rigidbody rule of force × 0.02, z is −700 × 1.1 × 0.02 = −15.4, and y is 8 ×
		// 200 × 0.02 = 32 less one frame of gravity, 0.196, so about 31.80.
		Assert.Equal(-700 * 1.1f * 0.02f, v.z, 1);
		Assert.Equal(8 * (400 - 200) * 0.02f - 9.81f * 0.02f, v.y, 1);
		// SmoothLookAt tracks the ball from the strike, while SmoothFollow starts only later, at
		// distance 150.
		Assert.Same(Play.Ball.transform, SmoothLookAt.target);
		Assert.Null(SmoothFollow.target);

		play.Do("wait 1.5");
		Assert.Same(Play.Ball.transform, SmoothFollow.target);
		Assert.Equal(150, SmoothFollow.distance);
		play.Until(() => golf_ball.thapa).Do("wait 1.5");
		// SmoothFollow's distance is about 100 1.5 s after thapa is set, and then goes down to 50.
		Assert.InRange(SmoothFollow.distance, 99, 101);
		play.Until(() => SmoothFollow.distance == 50);

		play.Until(() => Play.Ball.GetComponent<Rigidbody>().velocity.magnitude == 0).Do("wait 1.9");
		// The HUD stays hidden for about 2 s after the ball stops, then shows one stroke with the
		// rig placed 6 up and 29 behind the ball.
		Assert.False(play.Shows("label labelStyle"));
		play.Do("wait 0.2");
		Assert.True(play.Shows("label labelStyle \"1\" (730, 60"));
		Assert.Equal(Play.Ball.transform.position + new Vector3(0, 6, 29), Play.Rig.position);
		// Distance is truncated before the integer halving, so 241.7 units give 241 / 2 = 120
		// yards.
		int yards = (int)Vector3.Distance(Play.Ball.transform.position, new Vector3(1440, 18, 623)) / 2;
		Assert.True(yards < 150 && play.Shows($"label dis \"{yards} Y\""));
	}

	[Fact]
	public void ClubPanelPicksTheClubThatIsShownAndSwung()
	{
		Play play = Play.Tournament().Do(ClubButton);
		// The panel's tick starts at y 140, and tap 64 64 closes it on the wood.
		Assert.True(play.Shows("texture ss") && play.Shows("texture tick (170, 140"));
		play.Do("tap 64 64");
		Assert.True(play.Shows("button wood (10, 770") && !play.Shows("texture ss"));
		foreach (var (y, child, style) in new[] { (510, 0, "iron"), (760, 3, "putter"), (1010, 4, "sand"), (260, 1, "wood") })
		{
			play.Do(ClubButton, $"tap 300 {y}");
			Assert.False(play.Shows("texture ss"));
			Assert.True(play.Shows($"button {style} (10, 770"));
			// Only the picked club's rig child and child 2 are active after each pick.
			Assert.Equal(Enumerable.Range(0, 5).Select(i => i == child || i == 2), Enumerable.Range(0, 5).Select(i => Play.Rig.GetChild(i).gameObject.activeSelf));
		}
		play.Do(ClubButton, "tap 300 510", ClubButton);
		// The club rows lie 250 apart, from 260 to 1010, and with the iron picked the tick is at
		// 390.
		Assert.True(play.Shows("texture tick (170, 390"));
		play.Do("tap 64 64");
		Assert.True(play.Shows("button iron (10, 770") && !play.Shows("texture ss"));
		play.Do($"hold {Hit} 0.2").Until(() => play.Printed("danda: play once hit"), 1);
	}

	[Fact]
	public void PauseStopsTimeAndOffersResumeRestartAndMenu()
	{
		Play play = Play.Tournament();
		play.Game.Lines.Clear();
		play.Do(PauseButton);
		// Pausing stops time and shows an ad; over 1 s the arrow above the cup stays where it was.
		Assert.Equal(0, Time.timeScale);
		Assert.True(play.Shows("texture gamepaused") && play.Printed("Unity Ads: ad shown"));
		Vector3 arrow = GameObject.Find("arrow").transform.position;
		play.Do("wait 1");
		Assert.Equal(arrow, GameObject.Find("arrow").transform.position);

		// Resume, restart and menu sit at x 595, 385 and 175 on the pause panel's row at y 660.
		play.Do("tap 595 660", "wait 0.02");
		Assert.Equal(1, Time.timeScale);
		Assert.True(play.Shows("button hit_btn"));

		play.Do(PauseButton, "tap 385 660");
		Assert.True(play.Printed("Loaded scene Real Golf-01"));
		play.Do("wait 0.1", PauseButton, "tap 175 660");
		Assert.Equal("main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowAboveTheCupIsPunchedUpEverySecond()
	{
		Play play = Play.Tournament();
		var heights = new List<float>();
		// 150 frames of 0.02 s cover 3 s.
		for (int i = 0; i < 150; i++)
		{
			play.Do("wait 0.02");
			heights.Add(GameObject.Find("arrow").transform.position.y);
		}
		var punches = Enumerable.Range(0, 150).Where(i => heights[i] > 67.99f).ToList();
		// The arrow tops 67.99 on three frames, 50 frames or 1 s apart, each time it is punched 30
		// units above its rest at 38.
		Assert.Equal(3, punches.Count);
		Assert.Equal(new[] { 50, 50 }, new[] { punches[1] - punches[0], punches[2] - punches[1] });
		Assert.All(heights, h => Assert.InRange(h, 37.99f, 68.01f));
		// iTween eases by the square of the time left, so by the frame before the next punch the
		// arrow is back within 0.05 of 38.
		Assert.InRange(heights[punches[1] - 1], 37.99f, 38.05f);
	}
}
