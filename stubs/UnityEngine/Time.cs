// Stand-in for Unity's engine: game time, scaled by timeScale, advanced by the engine's frames.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		internal static float unscaledDeltaTime;
		public static int frameCount { get; internal set; }
		internal static float fixedDeltaTime = 0.02f;
		internal static bool inFixedStep;
		static float frameDelta;

		public static float deltaTime {
			get { return inFixedStep ? fixedDeltaTime : frameDelta; }
		}

		internal static void Reset()
		{
			timeScale = 1;
			time = unscaledDeltaTime = frameDelta = 0;
			frameCount = 0;
		}

		internal static void BeginFrame(float realSeconds)
		{
			frameCount++;
			unscaledDeltaTime = realSeconds;
			// Unity caps deltaTime at Time.maximumDeltaTime, but in this stub a long frame passes
			// in full.
			frameDelta = realSeconds * timeScale;
			time += frameDelta;
		}
	}
}
