// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		// In place of the speaker, one line naming the clip and the volume.
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			System.Console.WriteLine(System.FormattableString.Invariant($"PlayOneShot {clip.name} {volumeScale}"));
		}
	}
}
