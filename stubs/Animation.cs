// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		// The clip that plays; null while none does.
		private string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play(string animation)
		{
			playing = animation;
		}

		public void Play(string animation, PlayMode mode)
		{
			playing = animation;
		}

		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}
}
