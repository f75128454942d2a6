// Stand-in for Unity's engine: the space a rotation is given in.
namespace UnityEngine
{
	public enum Space
	{
		Self
	}
}
