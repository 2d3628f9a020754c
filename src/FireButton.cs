using System;
using UnityEngine;

/// <summary>
/// The fire button. Its statics hold the weapon selected, the horse and the shot's state.
/// </summary>
[Serializable]
public class FireButton : MonoBehaviour
{
	[NonSerialized] public static bool bowSelected;
	[NonSerialized] public static bool swordSelected;
	[NonSerialized] public static bool noWeaponSelected;
	[NonSerialized] public static bool enableHorse;
	[NonSerialized] public static bool isZero;
	[NonSerialized] public static bool isStringSound;
	[NonSerialized] public static bool general;
	[NonSerialized] public static bool check;
	[NonSerialized] public static bool playIdleNow;
	[NonSerialized] public static bool ShootAnim;
}
