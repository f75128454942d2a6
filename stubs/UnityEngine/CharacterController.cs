// Stand-in for Unity's engine: the character controller collider (the game only declares one).
namespace UnityEngine
{
	public class CharacterController : Collider
	{
	}
}
