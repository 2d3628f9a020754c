// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		// The rotation, kept as Euler angles.
		public Vector3 eulerAngles;
		public Transform parent;

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			eulerAngles = eulerAngles + eulers;
		}

		// A direct child of that name, or null.
		public Transform Find(string name)
		{
			return Engine.objects.Find(o => o.transform.parent == this && o.name == name)?.transform;
		}
	}
}
