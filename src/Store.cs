using System;
using UnityEngine;

/// <summary>
/// The weapon store.
/// </summary>
[Serializable]
public class Store : MonoBehaviour
{
	/// <summary>
	/// The weapon in hand: 0 none, 1 bow, 2 sword.
	/// </summary>
	[NonSerialized] public static int weaponCount;
	/// <summary>
	/// The weapon chosen in the store.
	/// </summary>
	[NonSerialized] public static int x;
}
