// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public static class Application
	{
		// The index of the scene loaded; the host sets it.
		public static int loadedLevel;
	}
}
