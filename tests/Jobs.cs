/*
 * Tests each scene behaviour by setting the static flags and PlayerPrefs values the scripts read,
 * then either advancing frames with a chosen time step or calling a handler directly, and finally
 * asserting on objects, flags and animation states. The scene, Frames, Played, LookPoint, Archer
 * and Horse are inherited from SceneTest. Played returns what a call played as text such as
 * "PlayOneShot buttonClick 0.1", or an empty string when nothing played. Much of the state is
 * static, so each test sets every flag it relies on before acting.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the scripts do, started as the engine starts it.
/// </summary>
public class Jobs : SceneTest
{
	[Fact]
	public void TiltRollsTheBall()
	{
		Input.acceleration = new Vector3(0.3f, -0.5f, 0);
		Frames(1, 0.1f);
		// Force (0.5, 0, 0.3) × speed 10 × 0.1 s moves the unit mass by force × 0.1 s × 0.1 s.
		Vector3 position = scene.ball.transform.position;
		// Traced: 0.5 × 10 = 5, then 5 × 0.1 × 0.1 = 0.005 on x; the same steps give 0.003 on z
		// from 0.3.
		Assert.Equal(0.005f, position.x, 6);
		Assert.Equal(0.003f, position.z, 6);
		// The circumference is π for extents 0.5.
		Vector3 rotation = scene.ball.transform.eulerAngles;
		// Distance over circumference gives turns, and turns × 360 give degrees: 0.003 on z turns
		// about x by about 0.344°, while the move along +x turns about z by −0.573°.
		Assert.Equal(0.003f / MathF.PI * 360, rotation.x, 4);
		Assert.Equal(0, rotation.y);
		Assert.Equal(-0.005f / MathF.PI * 360, rotation.z, 4);
	}

	[Fact]
	public void ProjectilePausesOnACube()
	{
		// The trigger turns the script off at once. It is still off after 1.9 s and back on after
		// 2.1 s, so the pause ends between those two times.
		scene.projectileEnable.OnTriggerEnter(scene.cube.GetComponent<Collider>());
		Assert.False(scene.projectileEnable.projectileScript.enabled);
		Frames(1, 1.9f);
		Assert.False(scene.projectileEnable.projectileScript.enabled);
		Frames(1, 0.2f);
		Assert.True(scene.projectileEnable.projectileScript.enabled);
	}

	[Fact]
	public void SettingsPanel()
	{
		scene.menu.Settings();
		Assert.False(scene.menu.menuBtns.activeSelf);
		Assert.True(scene.menu.settingPanel.activeSelf);
		// The camera is turned off first so that the assert after SettingsClose shows the close
		// turns it back on.
		scene.menu.playerCam.SetActive(false);
		scene.menu.SettingsClose();
		Assert.True(scene.menu.menuBtns.activeSelf);
		Assert.True(scene.menu.playerCam.activeSelf);
		Assert.False(scene.menu.settingPanel.activeSelf);
	}

	[Fact]
	public void SoundToggleSaved()
	{
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerPrefs.Save();
		// The clip is set part way through so the later check for 0 shows that the press restarts
		// it from the beginning.
		scene.menu.SoundButtonoff.GetComponent<Animation>()["SoundAnim"].normalizedTime = 0.7f;
		// The click plays only when the stored MusicOn was "True" before the press. The first
		// press stores "False", and the second press plays nothing and stores "True".
		Assert.Equal("PlayOneShot buttonClick 0.1", Played(scene.menu.sound));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// Reads the saved file to check that the value reached disk as the tab-separated line
		// shown.
		Assert.Contains("MusicOn\ts\tFalse", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PlayerPrefs.txt")));
		Assert.False(scene.menu.SoundButton.activeSelf);
		Assert.True(scene.menu.SoundButtonoff.activeSelf);
		Assert.True(scene.menu.SoundButtonoff.GetComponent<Animation>().IsPlaying("SoundAnim"));
		Assert.Equal(0, scene.menu.SoundButtonoff.GetComponent<Animation>()["SoundAnim"].normalizedTime);

		Assert.Equal("", Played(scene.menu.sound));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(scene.menu.SoundButton.activeSelf);
		Assert.False(scene.menu.SoundButtonoff.activeSelf);
		Assert.True(scene.menu.SoundButton.GetComponent<Animation>().IsPlaying("SoundAnim"));
	}

	[Fact]
	public void MusicToggleSavedClickFollowsMusicOn()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		PlayerPrefs.SetString("MusicOn", "False");
		// music() flips SoundOn, while the click follows MusicOn: nothing plays with "False" and
		// the click plays with "True".
		Assert.Equal("", Played(scene.menu.music));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.False(scene.menu.MusicButton.activeSelf);
		Assert.True(scene.menu.MusicButtonoff.activeSelf);
		Assert.True(scene.menu.MusicButtonoff.GetComponent<Animation>().IsPlaying("MusicAnim"));

		PlayerPrefs.SetString("MusicOn", "True");
		Assert.Equal("PlayOneShot buttonClick 0.1", Played(scene.menu.music));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(scene.menu.MusicButton.activeSelf);
		Assert.False(scene.menu.MusicButtonoff.activeSelf);
		Assert.True(scene.menu.MusicButton.GetComponent<Animation>().IsPlaying("MusicAnim"));
	}

	[Fact]
	public void LookAtPointOfTheWave()
	{
		// Wave n sets only look point n + 1, so wave 2 sets point 3 and no other. Waves 0 to 9
		// cover points 1 to 10.
		for (int wave = 0; wave <= 9; wave++)
		{
			PlayerPrefs.SetInt("waveis", wave);
			Frames(1);
			for (int point = 1; point <= 10; point++)
				Assert.Equal(point == wave + 1, LookPoint(point));
		}
	}

	[Fact]
	public void CrouchWindowGivesControlsBack()
	{
		// A first frame runs start-up, so start-up cannot overwrite the flags set below.
		Frames(1);
		// As in MovementAnimations, a count of 0 before weaponChange selects the bow.
		Store.weaponCount = 0;
		scene.gameController.weaponChange();
		scene.player.GetComponent<SmoothLookAttt1>().enabled = false;
		Fire.enabled = false;
		scene.control.enabled = false;
		PlayerRelativeControl.idleset = false;
		FireButton.isZero = true;
		FireButton.isStringSound = false;
		FireButton.general = true;
		FireButton.check = false;
		// A crouch at 0.6 of its length with shoot speed 0 is the state in which one frame must
		// hand back look, fire and controls, flip the FireButton flags and set shoot speed back to
		// 1.
		Archer["shoot"].speed = 0;
		Archer["archerCrouch_Take 001"].normalizedTime = 0.6f;
		Frames(1);
		Assert.True(scene.player.GetComponent<SmoothLookAttt1>().enabled);
		Assert.True(Fire.enabled);
		Assert.True(scene.control.enabled);
		Assert.True(PlayerRelativeControl.idleset);
		Assert.False(FireButton.isZero);
		Assert.True(FireButton.isStringSound);
		Assert.False(FireButton.general);
		Assert.True(FireButton.check);
		Assert.Equal(1, Archer["shoot"].speed);
	}

	[Fact]
	public void WaveStartLocksThePlayerOnce()
	{
		Frames(1);
		// isGUI is set before wave 2 to show that the wave start clears it, along with the
		// controls and arrow1.
		GameController.isGUI = true;
		PlayerPrefs.SetInt("waveis", 2);
		Frames(1);
		Assert.False(scene.control.enabled);
		Assert.False(scene.control.arrow1.activeSelf);
		Assert.False(GameController.isGUI);
		Assert.True(Fire.enabled);
		// Fire stays on in the wave's first frame and is off 0.1 s later.
		Frames(1, 0.1f);
		Assert.False(Fire.enabled);

		// Re-enabling both and running 0.2 s more shows that the lock does not repeat within the
		// same wave. Only a new handler Start makes the next frame lock again.
		scene.control.enabled = true;
		Fire.enabled = true;
		Frames(1, 0.2f);
		Assert.True(scene.control.enabled);
		Assert.True(Fire.enabled);

		scene.handler.Start();
		Frames(1);
		Assert.False(scene.control.enabled);
	}

	[Fact]
	public void PlayerStart()
	{
		// These values must be overwritten by the first frame. weaponCount 7 survives that frame
		// and becomes 1 after another 0.5 s with the bow selected, so weapon selection waits past
		// start-up.
		Store.x = 1;
		Store.weaponCount = 7;
		PlayerRelativeControl.myTimer = 0;
		PlayerRelativeControl.idleset = false;
		PlayerRelativeControl.controller1 = true;
		PlayerRelativeControl.camAdjust = true;
		PlayerRelativeControl.check = true;
		Frames(1);
		Assert.Equal(2, scene.player.transform.position.x);
		Assert.Equal(5, scene.player.transform.position.z);
		Assert.Equal(3, PlayerRelativeControl.myTimer);
		Assert.True(PlayerRelativeControl.idleset);
		Assert.False(PlayerRelativeControl.controller1);
		Assert.False(PlayerRelativeControl.camAdjust);
		Assert.False(PlayerRelativeControl.check);
		// The layer numbers and the 0.5 speed are the values start-up is expected to assign,
		// checked exactly.
		Assert.Equal(201, Archer["reverseShootAnim"].layer);
		Assert.Equal(26, Archer["runPlayerWithBowBackAnim"].layer);
		Assert.Equal(42, Horse["HorseGetOnAnim"].layer);
		Assert.Equal(60, Horse["Horsetwolegjump"].layer);
		Assert.Equal(59, Archer["PlayerAttackWithBowAnim"].layer);
		Assert.Equal(0.5f, Archer["PlayerRunBowAnim"].speed);
		Assert.Equal(WrapMode.ClampForever, scene.control.deathAnim.wrapMode);
		Assert.Equal(7, Store.weaponCount);

		Frames(1, 0.5f);
		Assert.Equal(1, Store.weaponCount);
		Assert.True(FireButton.bowSelected);
		Assert.False(FireButton.noWeaponSelected || FireButton.swordSelected);
	}

	[Fact]
	public void MovementAnimations()
	{
		// Handler, weapon (0 none, 1 bow, 2 sword), the rider's clip, the horse's clip, and the clip
		// that it never cuts off.
		var rows = new (string handler, int weapon, string rider, string horse, string keeps)[]
		{
			("RunForward", 1, "runPlayerWithBowForwAnim", null, "shoot"),
			("RunForward", 0, "runPlayerWithoutWeaponForwAnim", null, null),
			("RunForward", 2, null, null, null),
			("RunBackward", 1, "runPlayerWithBowBackAnim", null, "die1"),
			("RunBackward", 0, "runPlayerWithoutWeaponBackAnim", null, null),
			("RunLeft", 1, "runPlayerWithBowLeftAnim", null, "shoot"),
			("RunRight", 0, "runPlayerWithoutWeaponRightAnim", null, null),
			("RunForwardWithHorse", 1, "PlayerRunBowAnim", "HorseRunAnim", "IdleHorseBowShoot"),
			("RunForwardWithHorse", 0, "PlayerRunAnim", "HorseRunAnim", null),
			("RunBackwardWithHorse", 1, "PlayerRunBowAnim", "HorseRunAnim", "IdleHorseBowShoot"),
			("RunBackwardWithHorse", 0, "PlayerRunAnim", "HorseRunAnim", null),
			("RunLeftWithHorse", 1, "PlayerLeftTurnAnim", "HorseLeftTurnAnim", "IdleHorseBowShoot"),
			("RunRightWithHorse", 1, "PlayerRightTurnAnim", "HorseRightTurnAnim", "IdleHorseBowShoot"),
			("playerwalkforward", 1, "playerwalkAnim", null, "shoot"),
			("playerwalkbackward", 1, "playerwalkAnim", null, "die1"),
			("horsewalkforward", 1, "PlayerIdleAnim", "horsewalkAnim", "IdleHorseBowShoot"),
			("horsewalkbackward", 1, "PlayerIdleAnim", "horsewalkAnim", "IdleHorseBowShoot"),
			("PlayerRunDiagonal", 1, "runPlayerWithoutWeaponForwAnim", null, "die1"),
			("HorseRunDiagonal", 1, "PlayerRunAnim", "HorseRunAnim", "IdleHorseBowShoot"),
			("PlayerwalkDiagonal", 1, "playerwalkAnim", null, "shoot"),
			("HorsewalkDiagonal", 1, "PlayerRunAnim", "horsewalkAnim", "IdleHorseBowShoot"),
		};
		foreach (var row in rows)
		{
			// The count is one below the weapon code, so bow 1 becomes 0, none 0 becomes −1 and
			// sword 2 becomes 1. weaponChange applies the count.
			Store.weaponCount = row.weapon - 1;
			scene.gameController.weaponChange();
			MethodInfo handler = typeof(PlayerRelativeControl).GetMethod(row.handler);
			// "before" marks the clip playing before the call, so a null column means the handler
			// leaves that model's clip as it was.
			Archer.Play("before");
			Horse.Play("before");
			handler.Invoke(scene.control, null);
			Assert.True(Archer.IsPlaying(row.rider ?? "before"), row.handler);
			Assert.True(Horse.IsPlaying(row.horse ?? "before"), row.handler);
			// When the rider is already playing the keeps clip, the handler must leave both the
			// rider and the horse untouched.
			if (row.keeps != null)
			{
				Archer.Play(row.keeps);
				Horse.Play("before");
				handler.Invoke(scene.control, null);
				Assert.True(Archer.IsPlaying(row.keeps), row.handler);
				Assert.True(Horse.IsPlaying("before"), row.handler);
			}
		}
	}

	[Fact]
	public void Footsteps()
	{
		// With MusicOn "True" a step plays. A step 0.4 s later is silent and one 0.6 s after the
		// first plays, so the gap between sounds lies between 0.4 and 0.6 s.
		PlayerPrefs.SetString("MusicOn", "True");
		Assert.Equal("PlayOneShot walksoundclip 0.5", Played(scene.control.walksound));
		Frames(1, 0.4f);
		Assert.Equal("", Played(scene.control.walksound));
		Frames(1, 0.2f);
		Assert.Equal("PlayOneShot walksoundclip 0.5", Played(scene.control.walksound));
	}

	[Fact]
	public void HudFollowsTheControls()
	{
		scene.gameController.TopBar.SetActive(false);
		scene.gameController.weaponbtn.SetActive(false);
		GameController.isGUI = true;
		// Disabling the control clears arrow1 and isGUI; enabling it shows TopBar and weaponbtn
		// again and sets isGUI.
		scene.control.enabled = false;
		Assert.False(scene.control.arrow1.activeSelf);
		Assert.False(GameController.isGUI);
		scene.control.enabled = true;
		Assert.True(scene.gameController.TopBar.activeSelf);
		Assert.True(scene.gameController.weaponbtn.activeSelf);
		Assert.True(GameController.isGUI);

		scene.control.arrow1.SetActive(true);
		// arrow1 is shown first so the assert shows that OnEndGame hides it, along with switching
		// off both joysticks and the control.
		scene.control.OnEndGame();
		Assert.False(scene.control.moveJoystick.enabled);
		Assert.False(scene.control.rotateJoystick.enabled);
		Assert.False(scene.control.enabled);
		Assert.False(scene.control.arrow1.activeSelf);
	}

	[Fact]
	public void HorseLeaves()
	{
		scene.control.PlayIdleAndHideHorse();
		Assert.False(scene.horseSaddl.GetComponent<Renderer>().enabled);
		Assert.True(Archer.IsPlaying("idlePlayerAnim"));

		scene.horseSaddl.GetComponent<Renderer>().enabled = true;
		scene.control.HorseDelayDisappear();
		Assert.False(scene.horseSaddl.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void HorseTurnAndCountdown()
	{
		// With enableHorse set, the sign of camRotation.x picks the turn: positive turns right,
		// negative turns left, and zero leaves the current clip.
		FireButton.enableHorse = true;
		scene.control.camRotation.x = 1;
		scene.control.OnGUI();
		Assert.True(Horse.IsPlaying("HorseRightTurnAnim"));
		scene.control.camRotation.x = -1;
		scene.control.OnGUI();
		Assert.True(Horse.IsPlaying("HorseLeftTurnAnim"));
		scene.control.camRotation.x = 0;
		Horse.Play("before");
		scene.control.OnGUI();
		Assert.True(Horse.IsPlaying("before"));

		// Traced: 65.5 s shows as 01:05:50, which is 1 minute, 5 seconds and 50 hundredths.
		PlayerRelativeControl.myTimer = 65.5f;
		scene.control.OnGUI();
		Assert.Equal("01:05:50", Countdown());
		// A timer of 0 leaves the last text unchanged.
		PlayerRelativeControl.myTimer = 0;
		scene.control.OnGUI();
		Assert.Equal("01:05:50", Countdown());
		// resettimer puts the timer back to 3, which shows as 00:03:00.
		scene.control.resettimer();
		scene.control.OnGUI();
		Assert.Equal(3, PlayerRelativeControl.myTimer);
		Assert.Equal("00:03:00", Countdown());
	}

	private string Countdown()
	{
		// textTime is private, so it is read by reflection on the control instance.
		return (string)typeof(PlayerRelativeControl).GetField("textTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.control);
	}

	[Fact]
	public void SmallHandlers()
	{
		// Each flag is set to the opposite of its expected result so that each handler's effect is
		// visible.
		PlayerRelativeControl.idleset = true;
		FireButton.ShootAnim = false;
		scene.control.idlesetfunc();
		Assert.False(PlayerRelativeControl.idleset);
		Assert.True(FireButton.ShootAnim);

		scene.control.isStop = true;
		scene.control.isStopFunc();
		Assert.False(scene.control.isStop);

		GameController.onDeath = false;
		scene.control.timeScale0();
		Assert.True(GameController.onDeath);
	}
}
