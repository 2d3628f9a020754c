// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The host's side of the stand-in: the scene's objects, the clock and the frame.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
		private static double clock;

		// A new scene starts empty, with nothing left to invoke.
		public static void NewScene()
		{
			objects.Clear();
			invokes.Clear();
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay)
		{
			invokes.Add((clock + delay, target, method));
		}

		// One frame: Start on a component's first frame, Update, the physics step, LateUpdate, OnGUI,
		// then the invokes that have come due, in time order.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			clock += deltaTime;
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>().Where(b => b.enabled && !b.started))
			{
				behaviour.started = true;
				behaviour.Send("Start");
			}
			Send("Update");
			foreach (Rigidbody body in Live<Rigidbody>())
				body.Step(deltaTime);
			Send("LateUpdate");
			Send("OnGUI");
			foreach (var due in invokes.Where(i => i.due <= clock).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(due);
				due.target.Send(due.method);
			}
		}

		private static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (behaviour.enabled && behaviour.gameObject.activeSelf)
					behaviour.Send(message);
		}

		private static List<T> Live<T>()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();
		}
	}
}
