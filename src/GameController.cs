using System;
using UnityEngine;

[Serializable]
public class GameController : MonoBehaviour
{
	public GameObject TopBar;
	public GameObject weaponbtn;
	[NonSerialized] public static bool isGUI;
	[NonSerialized] public static bool onDeath;
	
	/// <summary>
	/// Moves on to the next weapon, from the last (the sword) back to the first (none), and selects
	/// it.
	/// </summary>
	public virtual void weaponChange()
	{
		Store.weaponCount++;
		if (Store.weaponCount > 2)
			Store.weaponCount = 0;
		FireButton.noWeaponSelected = Store.weaponCount == 0;
		FireButton.bowSelected = Store.weaponCount == 1;
		FireButton.swordSelected = Store.weaponCount == 2;
	}
}
