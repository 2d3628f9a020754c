// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public static class Input
	{
		// The phone's tilt; the host sets it.
		public static Vector3 acceleration;
	}
}
