// Stand-in for Unity's engine: a level load started with LoadLevelAsync; it ends with the frame.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
	}
}
