// Stand-in for Unity's engine: a set of immediate-mode GUI styles (none are drawn).
namespace UnityEngine
{
	public sealed class GUISkin : Object
	{
	}
}
