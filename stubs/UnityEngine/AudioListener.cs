// Stand-in for Unity's engine: the listener's master volume (kept, nothing is heard).
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1;
	}
}
