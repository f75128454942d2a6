// Stand-in for Unity's engine: a running coroutine; yielding one waits for it to end.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingFor;
		internal float resumeAt;
		internal bool done;
	}
}
