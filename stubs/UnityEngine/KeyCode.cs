// Stand-in for Unity's engine: the keys the game reads (Unity's codes).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		Space = 32
	}
}
