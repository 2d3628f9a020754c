/*
 * Checks edge cases of the game scripts against a fresh level-1, wave-0 scene. It drives them with
 * Engine frames, direct calls and PlayerPrefs and Store values, then asserts on static flags,
 * component states and the lines AudioSource prints.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class Rules : SceneTest
{
	[Fact]
	public void CrouchWindowExcludesItsEdgesAndSetsShotFlagsOnlyWithABow()
	{
		Frames(1);
		foreach (float edge in new[] { 0.5f, 0.8f })
		{
			// Turned off before each frame, so a frame at the edge times 0.5 or 0.8 must not turn
			// it back on.
			scene.control.enabled = false;
			Archer["archerCrouch_Take 001"].normalizedTime = edge;
			Frames(1);
			Assert.False(scene.control.enabled);
		}

		Store.weaponCount = 1;
		// Moves 1 to 2, selecting the sword: at 0.7 the control comes back on, but idleset stays
		// false.
		scene.gameController.weaponChange();
		PlayerRelativeControl.idleset = false;
		Archer["archerCrouch_Take 001"].normalizedTime = 0.7f;
		Frames(1);
		Assert.True(scene.control.enabled);
		Assert.False(PlayerRelativeControl.idleset);
	}

	[Fact]
	public void WaveOutsideZeroToNineLeavesTheLookPoint()
	{
		// Wave 3 sets isPoint4, and waves 10 and -1 must leave all ten points as they were.
		PlayerPrefs.SetInt("waveis", 3);
		Frames(1);
		foreach (int wave in new[] { 10, -1 })
		{
			PlayerPrefs.SetInt("waveis", wave);
			Frames(1);
			for (int point = 1; point <= 10; point++)
				Assert.Equal(point == 4, LookPoint(point));
		}
	}

	[Fact]
	public void WaveFiveDisablesFireAtOnce()
	{
		Frames(1);
		PlayerPrefs.SetInt("waveis", 5);
		Frames(1);
		Assert.False(Fire.enabled);
		Assert.False(scene.control.enabled);
	}

	[Fact]
	public void TriggerOtherThanACubeLeavesTheProjectileOnYetReEnablesIt()
	{
		scene.projectileEnable.OnTriggerEnter(scene.ball.GetComponent<Collider>());
		Assert.True(scene.projectileEnable.projectileScript.enabled);
		scene.projectileEnable.projectileScript.enabled = false;
		// One 2.1-second frame runs, at its end, any invoke due within that time.
		Frames(1, 2.1f);
		Assert.True(scene.projectileEnable.projectileScript.enabled);
	}

	[Fact]
	public void MusicOnOtherThanTrueTurnsSoundOnSilently()
	{
		PlayerPrefs.SetString("MusicOn", "true");
		Assert.Equal("", Played(scene.menu.sound));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(scene.menu.SoundButton.activeSelf);
		Assert.False(scene.menu.SoundButtonoff.activeSelf);
	}

	[Fact]
	public void WalksoundMutedYetThrottled()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		Assert.Equal("", Played(scene.control.walksound));
		PlayerPrefs.SetString("MusicOn", "True");
		Assert.Equal("", Played(scene.control.walksound));
		// A 0.6-second frame lets the throttled clip play, at volume 0.5.
		Frames(1, 0.6f);
		Assert.Equal("PlayOneShot walksoundclip 0.5", Played(scene.control.walksound));
	}

	[Fact]
	public void LevelFourArmsNoWeaponAndStartWithoutSpawnStaysPut()
	{
		Application.loadedLevel = 4;
		Store.x = 2;
		Store.weaponCount = 2;
		// GameObject.Find skips inactive objects, so the player stays at x 0 rather than the
		// spawn's x 2.
		scene.playerSpawn.SetActive(false);
		Frames(1);
		Assert.Equal(0, Store.weaponCount);
		Frames(1, 0.6f);
		Assert.Equal(0, Store.weaponCount);
		Assert.Equal(0, scene.player.transform.position.x);
	}

	[Fact]
	public void LevelFiveLeavesTheWeaponButton()
	{
		Application.loadedLevel = 5;
		scene.gameController.weaponbtn.SetActive(false);
		// The setter sends OnDisable or OnEnable only on a change, so switching off first makes
		// the next line send OnEnable.
		scene.control.enabled = false;
		scene.control.enabled = true;
		Assert.False(scene.gameController.weaponbtn.activeSelf);
	}

	[Fact]
	public void WeaponChangeGoesFromTheLastBackToTheFirst()
	{
		Store.weaponCount = 2;
		scene.gameController.weaponChange();
		Assert.Equal(0, Store.weaponCount);
		Assert.True(FireButton.noWeaponSelected);
		Assert.False(FireButton.bowSelected || FireButton.swordSelected);
	}
}
