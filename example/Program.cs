/*
 * Sets the level, store value and wave before the Scene is built, then drives it in fixed 0.02 s
 * frames and by calling its handlers directly, printing after each step the values that step
 * should change. Each block depends on the state left by the block before it: the wave rises only
 * after the first 100 frames, and the projectile and menu calls run on the scene as those frames
 * left it.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part: loads the scene of level 1, with the bow chosen in the store, and runs a short
/// session through the engine's stand-in, printing after each step what it changed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Application.loadedLevel = 1;
		Store.x = 1;
		// The wave starts at 0 so the first 100 frames run with no wave; setting it to 1 later is
		// the change the second block prints.
		PlayerPrefs.SetInt("waveis", 0);
		Scene scene = new Scene();

		Console.WriteLine("-- 2 s of frames at 50 a second, the phone tilted");
		// The tilt is set once, before the loop, so all 100 frames read the same acceleration.
		Input.acceleration = new Vector3(0.3f, -0.5f, 0);
		// 100 frames of 0.02 s make the 2 s the heading names.
		Frames(100);
		Console.WriteLine("ball position " + Show(scene.ball.transform.position) + ", rotation " + Show(scene.ball.transform.eulerAngles));
		Console.WriteLine("player position " + Show(scene.player.transform.position) + ", weaponCount " + Store.weaponCount + ", bow selected " + FireButton.bowSelected + ", look point 1 " + SmoothLookAttt1.isPoint1);

		Console.WriteLine("-- wave 1 begins");
		PlayerPrefs.SetInt("waveis", 1);
		Frames(1);
		Console.WriteLine("look point 2 " + SmoothLookAttt1.isPoint2 + ", controls " + scene.control.enabled + ", arrow1 shown " + scene.control.arrow1.activeSelf + ", isGUI " + GameController.isGUI + ", fire button " + FireButtonEnabled(scene));
		// Six frames of 0.02 s give the 0.12 s printed next.
		Frames(6);
		Console.WriteLine("0.12 s later: fire button " + FireButtonEnabled(scene));

		Console.WriteLine("-- the cube enters the projectile's trigger");
		scene.projectileEnable.OnTriggerEnter(scene.cube.GetComponent<Collider>());
		Console.WriteLine("projectile script " + scene.projectileEnable.projectileScript.enabled);
		// 101 frames of 0.02 s give 2.02 s.
		Frames(101);
		Console.WriteLine("2.02 s later: projectile script " + scene.projectileEnable.projectileScript.enabled);

		Console.WriteLine("-- settings pressed, then closed");
		scene.menu.Settings();
		Console.WriteLine("menu buttons " + scene.menu.menuBtns.activeSelf + ", settings panel " + scene.menu.settingPanel.activeSelf);
		scene.menu.SettingsClose();
		Console.WriteLine("menu buttons " + scene.menu.menuBtns.activeSelf + ", settings panel " + scene.menu.settingPanel.activeSelf + ", player camera " + scene.menu.playerCam.activeSelf);

		// The stored value is printed before sound() so that it can be compared with the value
		// saved after the press.
		Console.WriteLine("-- sound pressed with MusicOn \"" + PlayerPrefs.GetString("MusicOn") + "\"");
		scene.menu.sound();
		Console.WriteLine("MusicOn saved \"" + PlayerPrefs.GetString("MusicOn") + "\", sound button " + scene.menu.SoundButton.activeSelf + ", its off button " + scene.menu.SoundButtonoff.activeSelf);
	}

	/// <summary>
	/// Advances the engine count times with a fixed 0.02 s step, which is 50 frames a second; a
	/// count of 0 runs no frame.
	/// </summary>
	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(0.02f);
	}

	private static bool FireButtonEnabled(Scene scene)
	{
		return scene.fireBtn.GetComponent<FireButton>().enabled;
	}

	private static string Show(Vector3 v)
	{
		// Three decimals keep the small moves of single frames visible.
		return string.Format("({0:F3}, {1:F3}, {2:F3})", v.x, v.y, v.z);
	}
}
