// Stand-in for Unity's engine: the base of what a coroutine may yield.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
