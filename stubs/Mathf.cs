// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;
	}
}
