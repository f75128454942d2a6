// Stand-in for Unity's engine: Mathf.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Mathf
	{
		internal const float PI = 3.14159274f;
		public const float Deg2Rad = 0.0174532924f;
		public const float Rad2Deg = 57.29578f;

		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Atan(float f) { return (float)Math.Atan(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}

		internal static float Clamp01(float value) { return value < 0f ? 0f : (value > 1f ? 1f : value); }

		public static float Lerp(float from, float to, float t) { return from + (to - from) * Clamp01(t); }

		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp01(t);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}

		// Fixed-point text of f the way Unity's Mono prints it: 7 significant digits,
		// halves away from zero, never "-0.0" (used by the value types' ToString).
		internal static string Format(float f, int decimals)
		{
			if (float.IsNaN(f) || float.IsInfinity(f) || Math.Abs(f) > 1e20f) return f.ToString("F" + decimals, CultureInfo.InvariantCulture);
			return Math.Round((decimal)f, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
		}
	}
}
