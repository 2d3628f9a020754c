// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public enum WrapMode
	{
		Default,
		ClampForever
	}
}
