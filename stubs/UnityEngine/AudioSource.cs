// Stand-in for Unity's engine: a sound source; nothing is heard, its state is kept.
using System;

namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		[NonSerialized] bool playing;
		[NonSerialized] float endTime;

		/// <summary>True from Play until the clip's length has passed (sound runs in real time) or Stop.</summary>
		public bool isPlaying {
			get { return playing && Time.realtimeSinceStartup < endTime; }
		}

		public void Play()
		{
			playing = true;
			endTime = Time.realtimeSinceStartup + (clip != null ? clip.length : 0);
		}

		public void Stop()
		{
			playing = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}
}
