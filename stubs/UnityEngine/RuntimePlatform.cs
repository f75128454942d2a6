// Stand-in for Unity's engine: the platforms the game asks about.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android
	}
}
