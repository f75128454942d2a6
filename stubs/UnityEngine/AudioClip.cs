// Stand-in for Unity's engine: a sound, known by its name and length (no samples).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		float clipLength;

		/// <summary>Stand-in only: Unity reads the length from the sound file.</summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			clipLength = length;
		}

		public float length {
			get { return clipLength; }
		}
	}
}
