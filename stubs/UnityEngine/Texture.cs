// Stand-in for Unity's engine: a texture (no pixels).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
