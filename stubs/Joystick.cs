// Stand-in for Joystick of the Unity engine's standard mobile assets: only what src/ calls.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public void Disable()
	{
		enabled = false;
	}
}
