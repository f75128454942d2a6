// Stand-in for Unity's engine: the screen, a fixed 960x640 landscape phone display.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}
}
