/*
 * Drives the pistol and rifle scenes by frames, firing with mouse0, aiming with mouse1 and
 * reloading with R, and reads the weapon's caseCounter, which counts the magazine, its
 * actionCounter, the clips and sounds that are on and the HUD text. Each press lasts one frame and
 * is then released, so a refused pull is lost, and the waits between pulls let each shot's lock
 * pass.
 */
using UnityEngine;
using Xunit;
using static Play;

public class RangeTests
{
	static void Fire()
	{
		Host.Press("mouse0");
		Host.Frame();
		Host.Release("mouse0");
	}

	// Fires a shot each gap seconds while the magazine holds more than the given rounds.
	static void FireDownTo(System.Func<int> magazine, int rounds, float gap = 0.35f)
	{
		// It keeps looping for as long as pulls are refused, since only a taken shot lowers the
		// count.
		while (magazine() > rounds)
		{
			Host.Run(gap);
			Fire();
		}
	}

	static void Reload()
	{
		Host.Press("R");
		Host.Frame();
		Host.Release("R");
	}

	[Fact]
	public void PistolFiresARoundAClickNoFasterThanItsRate()
	{
		Load("pistol");
		weapon_manager pistol = Script<weapon_manager>();
		Fire();
		Assert.True(On("animation p1_fire on Pistol") && On("audio fireSound on Pistol"));
		Assert.False(On("renderer off muzle"));
		Assert.Equal(1, ShootingEmiter.actionCounter);
		Assert.Equal(6, pistol.caseCounter);
		Assert.True(Drew("Rounds: 29"));
		// One shot leaves 6 and 29 rounds in all; a pull 0.2 s later is refused, one at 0.4 s is
		// taken.
		Host.Run(0.2f);
		Fire();
		Assert.Equal(6, pistol.caseCounter);
		Host.Run(0.2f);
		Fire();
		Assert.Equal(5, pistol.caseCounter);
		FireDownTo(() => pistol.caseCounter, 1);
		Host.Run(0.35f);
		Fire();
		Assert.True(On("animation p1_fire_L on Pistol") && Drew("Reload: R"));
		Host.Run(0.2f);
		Assert.True(On("audio evSound1 on Pistol"));
		Host.Run(0.35f);
		Fire();
		Assert.True(On("animation p1_idle_E on Pistol") && On("audio evSound1 on Pistol"));
		Assert.True(Drew("Magazine: 0") && Drew("Rounds: 23"));
	}

	[Fact]
	public void HoldingTheRightButtonAimsZoomsAndFiresAimed()
	{
		Load("pistol");
		weapon_manager pistol = Script<weapon_manager>();
		Mlook body = pistol.FPC.GetComponent<Mlook>();
		Assert.Equal(5, body.sensitivityX);
		Host.Press("mouse1");
		Host.Frame();
		Assert.True(On("animation p1_p2 on Pistol"));
		Host.Run(0.3f);
		Assert.Equal(35, Camera.main.fieldOfView, 1);
		// Aiming zooms from 50 to 35 within 0.3 s and cuts sensitivityX from 5 to 2 until release.
		Assert.Equal(2, body.sensitivityX);
		Assert.True(pistol.TargetCamera.enabled);
		Fire();
		Assert.True(On("animation p2_fire on Pistol"));
		Host.Release("mouse1");
		Host.Frame();
		Assert.True(On("animation p2_p1 on Pistol"));
		Host.Run(0.5f);
		Assert.Equal(50, Camera.main.fieldOfView, 1);
		Assert.Equal(5, body.sensitivityX, 3);
		Assert.False(pistol.TargetCamera.enabled);
		Host.Press("mouse1");
		FireDownTo(() => pistol.caseCounter, 0);
		Assert.Equal(0, pistol.actionCounter);
		Assert.True(On("animation p2_p1_E on Pistol"));
	}

	[Fact]
	public void ReloadRefillsAPartMagazineWithOneChamberedAndAnEmptyOne()
	{
		Load("pistol");
		weapon_manager pistol = Script<weapon_manager>();
		Fire();
		Host.Run(0.35f);
		Reload();
		Assert.Equal(6, pistol.actionCounter);
		Assert.True(On("animation reload on Pistol"));
		Host.Press("mouse1");
		Host.Run(0.35f);
		Fire();
		Host.Release("mouse1");
		Assert.Equal(6, pistol.caseCounter);
		Host.Run(0.65f);
		// A part reload gives 8, a full seven plus one chambered, and the shot during it is
		// ignored; from empty it gives 7.
		Assert.Equal(8, pistol.caseCounter);
		Host.Run(0.4f);
		Assert.Equal(0, pistol.actionCounter);
		FireDownTo(() => pistol.caseCounter, 0);
		Host.Run(0.35f);
		Reload();
		Assert.True(On("animation reload_E on Pistol"));
		Host.Run(1.7f);
		Assert.Equal(7, pistol.caseCounter);
		Assert.Equal(6, pistol.actionCounter);
		Host.Run(0.1f);
		Assert.Equal(0, pistol.actionCounter);
	}

	[Fact]
	public void ReloadIsRefusedWhileAClipPlaysOrWithNoRoundsAndTargetSetSixCapsTheMagazine()
	{
		Load("pistol");
		weapon_manager pistol = Script<weapon_manager>();
		Fire();
		Reload();
		// Refused right after a shot while its clip plays, and again when caseVal, kept XORed with
		// LevelManager.scoreKey2, holds no rounds.
		Assert.Equal(0, pistol.actionCounter);
		Host.Run(0.35f);
		LevelManager.caseVal = 0 ^ LevelManager.scoreKey2;
		Reload();
		Assert.Equal(0, pistol.actionCounter);
		LevelManager.caseVal = 10 ^ LevelManager.scoreKey2;
		T_SET_MANAGER.tarT = 6;
		Reload();
		Host.Run(1.4f);
		// With tarT 6 the reloads give 6 and, from empty, 5, against the default 8 and 7.
		Assert.Equal(6, pistol.caseCounter);
		FireDownTo(() => pistol.caseCounter, 0);
		Host.Run(0.35f);
		Reload();
		Host.Run(1.8f);
		Assert.Equal(5, pistol.caseCounter);
	}

	[Fact]
	public void RifleLocksAfterEachShotAndZoomsBackOutAfterAnAimedOne()
	{
		Load("rifle");
		weapon_manager_BAR rifle = Script<weapon_manager_BAR>();
		Reload();
		// A full magazine, seven rounds, starts no reload.
		Assert.False(On("animation reload_E"));
		Fire();
		Assert.Equal(7, rifle.actionCounter);
		Host.Run(0.4f);
		Fire();
		// The pull 0.4 s after the first shot is refused, and the lock, actionCounter 7, is clear
		// by 0.8 s.
		Assert.Equal(6, rifle.caseCounter);
		Host.Run(0.4f);
		Assert.Equal(0, rifle.actionCounter);
		Host.Press("mouse1");
		Host.Run(0.3f);
		Assert.True(Camera.main.fieldOfView > 35);
		Host.Run(0.15f);
		Assert.Equal(35, Camera.main.fieldOfView, 1);
		Fire();
		Assert.Equal(7, rifle.actionCounter);
		Assert.Equal(1, rifle.p2fireFlag);
		Host.Run(0.4f);
		Fire();
		Assert.Equal(5, rifle.caseCounter);
		// After an aimed shot the rifle zooms back out with the button held; p2fireFlag clears
		// only on a fresh press.
		Assert.True(Camera.main.fieldOfView > 35);
		Host.Release("mouse1");
		Host.Frame();
		Host.Press("mouse1");
		Host.Frame();
		Assert.Equal(0, rifle.p2fireFlag);
		Host.Release("mouse1");
		FireDownTo(() => rifle.caseCounter, 0, 0.85f);
		Host.Run(0.85f);
		Fire();
		Assert.True(On("audio fireSoundL on Rifle"));
		Host.Run(0.35f);
		Reload();
		Assert.True(On("animation reload_E on Rifle"));
		Host.Run(0.55f);
		// From empty it holds 7, none chambered, 0.55 s into reload_E.
		Assert.Equal(7, rifle.caseCounter);
	}

	[Fact]
	public void TheMouseTurnsTheBodyAndPitchesTheCamera()
	{
		Load("pistol");
		weapon_manager pistol = Script<weapon_manager>();
		Host.Point(500, 300);
		Host.Frame();
		// The first point and frame only set where the pointer starts; rotations are zeroed after
		// it so only the next move, 10 in x and -4 in y, counts.
		pistol.FPC.transform.localRotation = pistol.cameraFPC.transform.localRotation = Quaternion.identity;
		Host.Point(510, 296);
		Host.Frame();
		// At sensitivity 5, 10 pixels turn the body 50 degrees; 4 pixels pitch the camera to 340,
		// that is -20, and leave its yaw at 0.
		Assert.Equal(50, pistol.FPC.transform.localEulerAngles.y, 2);
		Assert.Equal(340, pistol.cameraFPC.transform.localEulerAngles.x, 2);
		Assert.Equal(0, pistol.cameraFPC.transform.localEulerAngles.y, 2);
		LevelManager.invFlag = true;
		Host.Run(0.05f);
		Host.Point(510, 292);
		Host.Frame();
		// With invFlag the same move pitches the other way, back to 0.
		Assert.Equal(0, pistol.cameraFPC.transform.localEulerAngles.x % 360, 2);
	}
}
