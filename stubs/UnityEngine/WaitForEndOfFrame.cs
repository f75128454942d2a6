// Stand-in for Unity's engine: a coroutine waits until the frame is drawn.
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
