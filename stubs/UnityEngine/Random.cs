// Stand-in for Unity's engine: Random.
namespace UnityEngine
{
	public sealed class Random
	{
		static System.Random rng = new System.Random(System.Environment.TickCount);

		// 0..1, both ends included.
		internal static float value { get { return rng.Next(0x1000001) / 16777216f; } }

		// min..max, both ends included.
		public static float Range(float min, float max) { return min + (max - min) * value; }

		// min included, max excluded (min when they are equal).
		public static int Range(int min, int max)
		{
			if (min < max) return (int)(min + rng.NextInt64((long)max - min));
			if (min > max) return (int)(min - rng.NextInt64((long)min - max));
			return min;
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				while (v.sqrMagnitude > 1f);
				return v;
			}
		}
	}
}
