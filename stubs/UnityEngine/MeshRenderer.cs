// Stand-in for Unity's engine: the renderer of a MeshFilter's mesh.
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
