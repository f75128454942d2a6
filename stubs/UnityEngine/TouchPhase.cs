// Stand-in for Unity's engine: the phase of a touch.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}
}
