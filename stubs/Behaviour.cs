// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
using System.Reflection;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		private bool on = true;

		// A change sends OnEnable or OnDisable, as the engine's messages do.
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				Send(value ? "OnEnable" : "OnDisable");
			}
		}

		// Calls the component's method of that name, public or not, when it has one.
		internal void Send(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
