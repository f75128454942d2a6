// Stand-in for Unity's engine: a text placed in the world.
namespace UnityEngine
{
	public sealed class TextMesh : Component
	{
		public string text = "";
	}
}
