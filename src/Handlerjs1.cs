/*
 * Ten static SmoothLookAttt1.isPoint flags and the player's control components are driven each
 * frame from the wave index stored in PlayerPrefs under "waveis". Update first selects exactly one
 * isPoint flag for waves 0 to 9. It then re-enables aiming, firing and movement whenever the
 * "ArcherPlayer" crouch clip is in its middle window. Finally, it locks movement and firing once
 * on the first frame each wave from 1 to 10 is seen. The locks are tracked by per-instance check
 * flags that only Start resets.
 */
using System;
using UnityEngine;

[Serializable]
public class Handlerjs1 : MonoBehaviour {

	/// <summary>
	/// The static counters are shared by every instance and reset to 0 in each Start; nothing in
	/// this class reads or changes them afterwards.
	/// </summary>
	[NonSerialized]
	public static int count = 0;
	public GameObject player;
	[NonSerialized]
	public static int deadCount = 0;
	public GameObject fireBtn;
	/// <summary>
	/// The flags check1 to check10 are one-shot latches for waves 1 to 10. Start sets them all
	/// true, and Update clears each one the first time its wave is handled, so each wave's lockout
	/// runs at most once per Start.
	/// </summary>
	public Boolean check1;
	public Boolean check2;
	public Boolean check3;
	public Boolean check4;
	public Boolean check5;
	public Boolean check6;
	public Boolean check7;
	public Boolean check8;
	public Boolean check9;
	public Boolean check10;

	public virtual void Start () {
		count = 0;
		deadCount = 0;
		check1 = true;
		check2 = true;
		check3 = true;
		check4 = true;
		check5 = true;
		check6 = true;
		check7 = true;
		check8 = true;
		check9 = true;
		check10 = true;
	}

	public virtual void Update () {
		// Wave n from 0 to 9 sets isPoint(n+1) true and all other flags false. For example, waveis
		// 3 leaves only isPoint4 true. Any other value, including 10, leaves the flags as they
		// were last set.
		if(PlayerPrefs.GetInt("waveis") == 0)
		{
			SmoothLookAttt1.isPoint1 = true;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 1)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = true;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 2)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = true;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 3)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = true;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 4)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = true;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 5)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = true;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 6)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = true;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 7)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = true;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 8)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = true;
			SmoothLookAttt1.isPoint10 = false;
		}
		else if(PlayerPrefs.GetInt("waveis") == 9)
		{
			SmoothLookAttt1.isPoint1 = false;
			SmoothLookAttt1.isPoint2 = false;
			SmoothLookAttt1.isPoint3 = false;
			SmoothLookAttt1.isPoint4 = false;
			SmoothLookAttt1.isPoint5 = false;
			SmoothLookAttt1.isPoint6 = false;
			SmoothLookAttt1.isPoint7 = false;
			SmoothLookAttt1.isPoint8 = false;
			SmoothLookAttt1.isPoint9 = false;
			SmoothLookAttt1.isPoint10 = true;
		}
		// This test passes only while the crouch clip's normalized time is strictly between 0.5
		// and 0.8. For example, 0.6 passes, while exactly 0.5 or 0.8 fails. On every frame inside
		// that window, all three components are enabled again, which undoes a wave-start lock.
		if(!(GameObject.Find("ArcherPlayer").GetComponent<Animation>()["archerCrouch_Take 001"].normalizedTime <= 0.5F) && !(GameObject.Find("ArcherPlayer").GetComponent<Animation>()["archerCrouch_Take 001"].normalizedTime >= 0.8F))
		{
			// With the bow selected, the window also resets FireButton's static state and sets the
			// shoot clip's speed to 1.
			if(FireButton.bowSelected)
			{
				PlayerRelativeControl.idleset = true;
				FireButton.isZero = false;
				FireButton.isStringSound = true;
				FireButton.general = false;
				FireButton.check = true;
				GameObject.Find("ArcherPlayer").GetComponent<Animation>()["shoot"].speed = 1;
			}
			player.GetComponent<SmoothLookAttt1>().enabled = true;
			fireBtn.GetComponent<FireButton>().enabled = true;
			player.GetComponent<PlayerRelativeControl>().enabled = true;
		}
		// This block runs after the re-enable block. On a frame where both apply, the disabling
		// done here is what remains at the end of Update.
		if(PlayerPrefs.GetInt("waveis") == 1)
		{
			if(check1)
			{
				// Movement is switched off at once, but the fire button is switched off 0.1 s
				// later by FireFalse. That call disables it even if the crouch window re-enabled
				// it in between.
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check1 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 2)
		{
			if(check2)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check2 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 3)
		{
			if(check3)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check3 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 4)
		{
			if(check4)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check4 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 5)
		{
			if(check5)
			{
				// Wave 5 disables the fire button immediately instead of scheduling FireFalse.
				fireBtn.GetComponent<FireButton>().enabled = false;
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check5 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 6)
		{
			if(check6)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check6 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 7)
		{
			if(check7)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check7 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 8)
		{
			if(check8)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check8 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 9)
		{
			if(check9)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check9 = false;
			}
		}
		else if(PlayerPrefs.GetInt("waveis") == 10)
		{
			if(check10)
			{
				Invoke("FireFalse", 0.1F);
				player.GetComponent<PlayerRelativeControl>().enabled = false;
				check10 = false;
			}
		}
	}

	/// <summary>
	/// This method is reached through Invoke by its string name, so renaming it requires changing
	/// every "FireFalse" string as well.
	/// </summary>
	public virtual  void FireFalse (  ) 
	{
		fireBtn.GetComponent<FireButton>().enabled = false;
	}

	public virtual  void Main (  )
    {
		
	}
}
