using System;
using UnityEngine;

/// <summary>
/// The projectile's script. ProjectileEnable turns it off and on.
/// </summary>
[Serializable]
public class projectile : MonoBehaviour
{
}
