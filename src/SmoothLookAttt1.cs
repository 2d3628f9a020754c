using System;
using UnityEngine;

/// <summary>
/// Aims the player. Handlerjs1 sets which look point the current wave uses.
/// </summary>
[Serializable]
public class SmoothLookAttt1 : MonoBehaviour
{
	[NonSerialized] public static bool isPoint1;
	[NonSerialized] public static bool isPoint2;
	[NonSerialized] public static bool isPoint3;
	[NonSerialized] public static bool isPoint4;
	[NonSerialized] public static bool isPoint5;
	[NonSerialized] public static bool isPoint6;
	[NonSerialized] public static bool isPoint7;
	[NonSerialized] public static bool isPoint8;
	[NonSerialized] public static bool isPoint9;
	[NonSerialized] public static bool isPoint10;
}
