// Stand-in for Unity's engine: a sound (no samples).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}
}
