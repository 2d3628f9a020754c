// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A missing object tests false, as in "if (playerSpawn)".
		public static implicit operator bool(Object o)
		{
			return o is not null;
		}
	}
}
