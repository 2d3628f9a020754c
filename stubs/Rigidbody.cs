// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		private float mass = 1;
		private Vector3 velocity;
		private Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		// The physics step: the force gathered since the last step moves the body.
		internal void Step(float step)
		{
			velocity = velocity + force / mass * step;
			transform.position = transform.position + velocity * step;
			force = Vector3.zero;
		}
	}
}
