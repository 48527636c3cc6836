// A stand-in for the Unity engine, written from its callers in src/: sound, which it plays nowhere but keeps for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float pitch = 1;
		public bool isPlaying;
		public List<AudioClip> oneShots = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}
