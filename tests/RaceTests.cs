/*
 * Drives the race scene through Host's simulated frames, clicks and button presses, using the Play
 * helpers, and checks what Host.drawn records of the GUI, what is on, and the static fields of
 * Lvl_manager, Stat and PlayerBike. Several tests set those statics directly to stage a result,
 * then let one frame redraw it. Load's extra arguments are stored values such as score=12345,
 * which the main page then shows. Clicks are points on the 1024 by 600 screen that the full-screen
 * fade covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RaceTests
{
	/// <summary>
	/// A full-screen Menu5 draw; the false-start test waits for it before checking that a fresh
	/// rider replaced the first.
	/// </summary>
	const string Cover = "Menu5 (0.001, 0.251, 0.12, 0.12)\" at (0, 0, 1024, 600)";

	[Fact]
	public void OpenFadesInToTheMainPageWithTheStoredScore()
	{
		Load("race", "score=12345");
		Assert.NotNull(Script<Lvl_manager>());
		Assert.True(Drew("texture \"black\" at (0, 0, 1024, 600) alpha 0.6"));
		Assert.True(Drew("Harley-Davidson FL Hydra Glide 1952"));
		Assert.True(Drew("Displacement: 1208.00 ccm"));
		Assert.True(Drew("Total score: 12345"));
		Host.Run(1);
		Assert.False(Drew("\"black\""));
	}

	[Fact]
	public void MenuPagesWalkFromHelpToTheAchievementsAndBack()
	{
		Load("race", "dr_1_param=15");
		Host.Click(164, 542);
		Assert.Equal(2, Stat.MenuCounter);
		Assert.True(Drew("Game objective") && Drew("Statistics"));
		// (778, 450) steps one page forward, 3 through 7, and (648, 450) later steps one back, 7
		// to 6.
		for (int page = 3; page <= 7; page++)
		{
			Host.Click(778, 450);
			Assert.Equal(page, Stat.MenuCounter);
		}
		Assert.True(Drew("\"Achievement\""));
		// The first threshold shows the stored dr_1_param, 15; the other three are those in effect
		// with nothing stored.
		foreach (string threshold in new[] { "top speed  less then 15", "60 mph less then 10", "1/4 mile less then 17", "1/2 mile less then 26" })
			Assert.True(Drew(threshold));
		Host.Click(648, 450);
		Assert.Equal(6, Stat.MenuCounter);
		Host.Click(58, 542);
		Assert.Equal(0, Stat.MenuCounter);
		// The icon's atlas x moves from 0.625 to 0.125 a frame after achivFlag2 becomes 1.
		Assert.True(Drew("Menu5 (0.625, 0.375, 0.125, 0.125)\" at (112, 410"));
		Lvl_manager.achivFlag2 = 1;
		Host.Frame();
		Assert.True(Drew("Menu5 (0.125, 0.375, 0.125, 0.125)\" at (112, 410"));
	}

	[Fact]
	public void RuShowsTheRussianTextsAndAnythingElseTheEnglish()
	{
		Load("race", "lang=ru");
		Assert.True(Drew("Рабочий объем цилиндра"));
		Assert.False(Drew("Displacement"));
		Load("race", "lang=de");
		Assert.True(Drew("Displacement"));
	}

	[Fact]
	public void SettingsButtonOpensTheVolumeAndLanguagePage()
	{
		Load("race");
		Host.Click(260, 542);
		Assert.Equal(1, Stat.MenuCounter);
		Assert.True(Drew("\"Settings\""));
		Host.Click(710, 346);
		Assert.Equal(0.5f, Lvl_manager.mVolume, 2);
		Assert.Equal(0.5f, Script<Lvl_manager>().Menu_dinamic.volume, 2);
		Host.Click(538, 434);
		Assert.True(Drew("Настройки"));
	}

	[Fact]
	public void GoTurnsOnOneSpawnerThatSpawnsBothRidersOnTheirMarks()
	{
		Load("race");
		Host.Click(GoX, GoY);
		Lvl_manager manager = Script<Lvl_manager>();
		Spowner[] on = Host.scripts.OfType<Spowner>().Where(s => s.gameObject.activeInHierarchy).ToArray();
		Assert.Single(on);
		Assert.InRange(Array.IndexOf(manager.Spowners, on[0].gameObject), 0, 7);
		Assert.Same(on[0].PlayerStart, on[0].instPlayer.parent);
		Assert.Same(on[0].AiStart, on[0].instAi.parent);
		Assert.Equal(0, Vector3.Distance(on[0].PlayerStart.position, on[0].instPlayer.position), 3);
		Assert.True(manager.Canv.activeSelf);
		Assert.False(manager.Menu_camera.activeSelf);
		Assert.True(Drew("texture \"black\""));
		HashSet<int> picked = new HashSet<int>();
		// Each call must leave exactly one spawner on; if the pick is uniform, 200 calls miss one
		// of eight with chance about 8 × (7/8)^200, some 2e-11.
		for (int run = 0; run < 200; run++)
		{
			manager.LoadRoad();
			Assert.Single(manager.Spowners, s => s.activeSelf);
			picked.Add(Array.FindIndex(manager.Spowners, s => s.activeSelf));
		}
		Assert.Equal(Enumerable.Range(0, 8), picked.OrderBy(n => n));
	}

	[Fact]
	public void ThrottleSendsTheCirclingStartCameraForwardToTheRider()
	{
		Load("race");
		Host.Click(GoX, GoY);
		Spowner spowner = Script<Spowner>();
		float turn = spowner.Center.transform.localEulerAngles.y;
		Host.Run(1);
		// The Center turns while the camera keeps its built local z of -7, so the circling is the
		// parent's rotation.
		Assert.True(spowner.Center.transform.localEulerAngles.y > turn);
		Assert.Equal(-7, spowner.StartCamera.transform.localPosition.z, 3);
		Assert.True(Drew("Pess for\\nstarting"));
		Assert.True(On("camera StartCamera"));
		// The throttle moves CameraCounter to 1 within a second, and a frame later the rider's
		// camera takes over and the prompt goes.
		Host.Press("mouse1");
		Until(() => Spowner.CameraCounter == 1, 1);
		Host.Frame();
		Assert.True(On("camera PlayerCamera"));
		Assert.False(On("camera StartCamera"));
		Assert.False(Drew("Pess for"));
	}

	[Fact]
	public void StartLightsGoRedRedYellowGreenAndTheTimerStartsAtGreen()
	{
		Go();
		var seen = new List<string>();
		Until(() =>
		{
			// Light draws are the lines with a 66 by 66 box at y 129; the texture name between the
			// first quotes is each light's colour, joined in drawing order.
			string lights = string.Join(" ", Host.drawn.Where(l => l.Contains(", 129, 66, 66)")).Select(l => l.Split('"')[1]));
			// An entry is added only when the lights change; StartsWith is needed because the last
			// entry carries the sound and timing suffixes.
			if (lights != "" && (seen.Count == 0 || !seen[^1].StartsWith(lights)))
				seen.Add(lights + (On("audio RedYellow") ? " RedYellow" : "") + (On("audio GreenS") ? " GreenS" : "") + (PlayerBike.timer > 0 ? " timing" : ""));
			return PlayerBike.SimaforCouter == 4;
		});
		Assert.Equal(new[] { "Red Red Red", "Red Black Black RedYellow", "Black Yellow Black RedYellow", "Black Black Green GreenS" }, seen);
		Assert.InRange(PlayerBike.timer, 0.95f, 1.05f);
	}

	[Fact]
	public void RidingRevsLaunchesAcceleratesAndShiftsUp()
	{
		Go();
		Until(() => PlayerBike.SimaforCouter == 3);
		Assert.Equal("0", Gear());
		// The needle's drawn rotation; above 150 means revving on the throttle that Go leaves
		// held.
		Assert.True(Tachometer() > 150);
		Host.Release("mouse1");
		Host.Frame();
		Assert.True(On("animation UnGaz on Hends"));
		Host.Press("mouse0");
		Host.Frame();
		Assert.True(On("animation Gear on Hends"));
		Assert.Equal("1", Gear());
		// The clutch drops into first at the launch speed, MaxSpeed[0] of 50.
		Assert.InRange(Speed(), 45, 50);
		Host.Release("mouse0");
		Host.Press("mouse1");
		Host.Frame();
		Assert.True(On("animation Gaz on Hends"));
		Host.Run(0.5f);
		Assert.True(Speed() > 55);
		Assert.True(On("audio GearSound1"));
		Shift();
		Assert.Equal("2", Gear());
		Host.Run(0.5f);
		Assert.True(On("audio GearSound2"));
		Assert.Equal(21, Host.drawn.Count(l => l.Contains("HUD_Timer (0, 0.25, 0.031, 0.031)")));
		Assert.True(Drew("\"SpeedArrow\"") && Tachometer() > 0);
		Assert.NotEqual("00:00", Label("752.5, 25.5"));
		// Held at the top speed, then released: the speed falls from the top, not above it.
		Ride();
		Until(() => Speed() >= 160);
		Host.Run(2);
		Host.Release("mouse1");
		Host.Frame();
		// 160 is the last MaxSpeed entry; one frame off the throttle after two seconds there
		// leaves 155 to 160.
		Assert.InRange(Speed(), 155, 160);
	}

	static float Tachometer()
	{
		return float.Parse(Host.drawn.Single(l => l.Contains("TachometrArrow")).Split("rotated ")[1], System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void TheClutchShiftsOnlyWithTheThrottleReleasedUpToTheFourthGear()
	{
		Go();
		Until(() => PlayerBike.SimaforCouter == 3);
		Host.Click(500, 300);
		Assert.Equal("0", Gear());
		Shift();
		Assert.Equal("1", Gear());
		Host.Click(500, 300);
		Assert.Equal("1", Gear());
		// The click at (500, 300) was refused with the throttle held; from first, four Shifts stop
		// at fourth, not fifth.
		for (int shift = 0; shift < 4; shift++) Shift();
		Assert.Equal("4", Gear());
	}

	[Fact]
	public void RivalLaunchesAfterItsDelayOnceGreenAndFollowsItsCurve()
	{
		Launch();
		AiBike rival = Script<AiBike>();
		Quaternion wheel = rival.Whel1.transform.localRotation;
		Host.Run(0.4f);
		// Still at z 0 after 0.4 s, moving by 1.1 s, and over 10 units further a second later.
		Assert.Equal(0, rival.transform.localPosition.z);
		Host.Run(0.7f);
		float z = rival.transform.localPosition.z;
		Assert.True(z > 0);
		Assert.NotEqual(wheel, rival.Whel1.transform.localRotation);
		Assert.True(On("audio race on AiBike"));
		Host.Run(1);
		Assert.True(rival.transform.localPosition.z - z > 10);
	}

	[Fact]
	public void SplitsOfBothRidersAreKept()
	{
		Race();
		Assert.True(0 < Lvl_manager.GrspeedPL && Lvl_manager.GrspeedPL < Lvl_manager.TopspeedPL && Lvl_manager.TopspeedPL < Lvl_manager.QuarterPL && Lvl_manager.QuarterPL < Lvl_manager.HalfPL);
		Assert.True(0 < Lvl_manager.GrspeedAI && Lvl_manager.GrspeedAI < Lvl_manager.TopspeedAI && Lvl_manager.TopspeedAI < Lvl_manager.QuarterAI && Lvl_manager.QuarterAI < Lvl_manager.HalfAI);
	}

	[Fact]
	public void TheFinishCameraFacesTheRiderAndTheRaceEndsOnTheResults()
	{
		Launch();
		Ride();
		Until(() => Spowner.CameraCounter == 2);
		Host.Frame();
		Transform player = GameObject.FindWithTag("Player").transform, camera = Script<Spowner>().FinishCamera.transform;
		Assert.True(player.localPosition.z > 704);
		Assert.True(On("camera FinishCamera"));
		Assert.False(On("camera PlayerCamera"));
		Vector3 to = player.position - camera.position, facing = camera.rotation * new Vector3(0, 0, 1);
		// Dot product over distance is the cosine between the camera's forward z and the line to
		// the rider; 1 means it faces the rider exactly.
		Assert.Equal(1, (to.x * facing.x + to.y * facing.y + to.z * facing.z) / Vector3.Distance(player.position, camera.position), 3);
		Until(() => PlayerBike.finishFlag == 1);
		Host.Frame();
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Null(Script<AiBike>());
		Assert.True(On("camera StartCamera"));
		Assert.True(On("audio Mus on Spowner"));
		foreach (string at in new[] { "101, 147", "767, 147", "101, 250", "767, 250", "767, 352" })
			Assert.True(float.Parse(Label(at), System.Globalization.CultureInfo.InvariantCulture) > 0);
		Assert.True(Drew("Stat1 (0.5, 0, 0.125, 0.125)\" at (923, 146"));
	}

	[Fact]
	public void ResultButtonsSaveTheResultKeepingTheBestTotal()
	{
		Race("score=40000");
		Host.Click(624, 538);
		Assert.Equal(40000, Stat.Tot);
		// Saving a 40000 run sets all four flags and starts a new race (MenuCounter -2) with a
		// rider in place.
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Lvl_manager.achivFlag1, Lvl_manager.achivFlag2, Lvl_manager.achivFlag3, Lvl_manager.achivFlag4 });
		Assert.Equal(-2, Stat.MenuCounter);
		Assert.NotNull(GameObject.FindWithTag("Player"));
		Host.Release("mouse1");
		Host.Frame();
		Host.Press("mouse1");
		Until(() => PlayerBike.finishFlag == 1);
		Host.Frame();
		Host.Click(400, 538);
		Assert.Equal(0, Stat.MenuCounter);
		// After a second race the other button leads to the main page, where the total is still
		// 40000.
		Assert.True(Drew("Total score: 40000"));
	}

	[Fact]
	public void AGearBeforeGreenIsAFalseStartAndANewRaceBegins()
	{
		Go();
		Until(() => Spowner.CameraCounter == 1);
		PlayerBike first = GameObject.FindWithTag("Player").GetComponent<PlayerBike>();
		Shift();
		Host.Frame();
		// A gear before green sets the counter to 5, with all three lights red and the RedYellow
		// sound.
		Assert.Equal(5, PlayerBike.SimaforCouter);
		Assert.Equal(3, Host.drawn.Count(l => l.StartsWith("texture \"Red\"")));
		Assert.True(On("audio RedYellow"));
		Until(() => PlayerBike.fallFlag != 0, 5.1f);
		Host.Frame();
		Assert.True(Drew("FALSSTART"));
		int speed = Speed();
		Host.Run(0.5f);
		Assert.True(Speed() < speed);
		Until(() => Drew(Cover));
		Host.Run(0.1f);
		// After the cover a new PlayerBike replaces the first, with fallFlag cleared and
		// MenuCounter -2.
		Assert.NotSame(first, GameObject.FindWithTag("Player").GetComponent<PlayerBike>());
		Assert.Equal(0, PlayerBike.fallFlag);
		Assert.Equal(-2, Stat.MenuCounter);
	}

	[Fact]
	public void ExitSavesTheAchievementsAndScoreAndRemovesTheLevel()
	{
		Load("race", "score=500");
		Lvl_manager.achivFlag3 = 1;
		Assert.Equal("localSkybox", RenderSettings.skybox.name);
		Host.Click(58, 542);
		// achivFlag3 alone shows as the third of four comma-separated flags.
		Assert.Equal("0,0,1,0", PlayerPrefs.GetString("shooting_range_achievements"));
		Assert.Equal(500, PlayerPrefs.GetInt("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("unload_shooting_range"));
		Assert.Equal("sceneSkybox", RenderSettings.skybox.name);
		Assert.Equal(0.5f, RenderSettings.ambientLight.r);
		Assert.Null(Script<Lvl_manager>());
	}

	[Fact]
	public void TrackPiecesFarFromTheRiderAreHiddenOnlyDuringTheRace()
	{
		Launch();
		// Track3 (z 750) is hidden at the start while Track1 (z 250) is not.
		Assert.True(On("renderer off Track3"));
		Assert.False(On("renderer off Track1"));
		Until(() => PlayerBike.finishFlag == 1);
		Host.Run(0.1f);
		Assert.False(On("renderer off"));
	}

	[Fact]
	public void ScoresAreTenThousandLessTheHundredthsWithTheHalfMileAtHalfWeight()
	{
		Load("race");
		Stat.MenuCounter = -1;
		PlayerBike.finishFlag = 1;
		Lvl_manager.GrspeedPL = 5.5f; Lvl_manager.QuarterPL = 12.5f; Lvl_manager.HalfPL = 20.25f; Lvl_manager.TopspeedPL = 0;
		Lvl_manager.GrspeedAI = 6.25f; Lvl_manager.QuarterAI = 13.5f; Lvl_manager.HalfAI = 22.75f; Lvl_manager.TopspeedAI = 9.5f;
		Host.Frame();
		// Each split counts 10000 less its hundredths, the half mile at half weight: the player's
		// 5.5, 12.5 and 20.25 give 9450 + 8750 + 8987.5 = 27187.5, shown as 27188; a top speed of
		// 0 shows XXX and adds nothing.
		Assert.Equal("XXX", Label("603, 147"));
		Assert.Equal("27188", Label("767, 147"));
		// The rival's 6.25, 13.5, 22.75 and 9.5 give 9375 + 8650 + 8862.5 + 9050 = 35937.5, shown
		// as 35938.
		Assert.Equal("35938", Label("767, 250"));
		// The rival's row wins, and takes the best row.
		Assert.True(Drew("Stat1 (0.5, 0, 0.125, 0.125)\" at (923, 249"));
		Assert.Equal("35938", Label("767, 352"));
		Assert.Equal(1, Lvl_manager.chempN);
		// A better run of the player's takes it over; a rival's run under the best leaves it.
		Lvl_manager.GrspeedPL = 4; Lvl_manager.QuarterPL = 10; Lvl_manager.HalfPL = 18; Lvl_manager.TopspeedPL = 7;
		Host.Frame();
		// 4, 10, 18 and 7 give 9600 + 9000 + 9100 + 9300 = 37000, over 35938, so chempN turns -1.
		Assert.Equal("37000", Label("767, 352"));
		Assert.Equal(-1, Lvl_manager.chempN);
		Lvl_manager.GrspeedPL = 0; Lvl_manager.QuarterPL = 0; Lvl_manager.HalfPL = 0; Lvl_manager.TopspeedPL = 0;
		Host.Frame();
		Assert.Equal("37000", Label("767, 352"));
		Assert.Equal(-1, Lvl_manager.chempN);
	}

	[Fact]
	public void SavingUnlocksOnlyStagesReachedWithinTheirThresholdsAndKeepsTheBest()
	{
		Load("race", "dr_3_param=18");
		Lvl_manager manager = Script<Lvl_manager>();
		Lvl_manager.TopspeedPL = 0;
		Lvl_manager.GrspeedPL = 10;
		Lvl_manager.QuarterPL = 17.5f;
		Lvl_manager.HalfPL = 26.5f;
		// resultPL is kept XORed with Stat.resultKey: 5000 is masked on the way in and Total_score
		// unmasked on the way out.
		Lvl_manager.resultPL = 5000 ^ Stat.resultKey;
		manager.ResultSave();
		// Top speed 0 is not reached; Grspeed 10 still counts against a 10 threshold; Quarter 17.5
		// passes only because dr_3_param raised that threshold to 18; Half 26.5 misses 26.
		Assert.Equal(new[] { 0, 1, 1, 0 }, new[] { Lvl_manager.achivFlag1, Lvl_manager.achivFlag2, Lvl_manager.achivFlag3, Lvl_manager.achivFlag4 });
		Lvl_manager.resultPL = 4000 ^ Stat.resultKey;
		manager.ResultSave();
		Assert.Equal(5000, manager.Total_score ^ Stat.resultKey);
	}
}
