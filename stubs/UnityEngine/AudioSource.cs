// Stand-in for UnityEngine.AudioSource, the speaker: each sound it is asked to play or stop prints
// a line, marked muted while AudioListener.volume is 0.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip sound)
		{
			Console.WriteLine("AudioSource: plays " + sound.name + (AudioListener.volume == 0 ? " (muted)" : ""));
		}

		public void Stop()
		{
			Console.WriteLine("AudioSource: stops " + clip.name);
		}
	}
}
