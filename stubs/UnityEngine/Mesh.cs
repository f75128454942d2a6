// Stand-in for Unity's engine: a mesh's vertex data (nothing is drawn).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		Color[] cols = new Color[0];
		int[] tris = new int[0];

		// Like Unity, the arrays are copied in and out.
		public Vector3[] vertices {
			get { return (Vector3[])verts.Clone(); }
			set { verts = (Vector3[])value.Clone(); }
		}

		public Vector2[] uv {
			get { return (Vector2[])uvs.Clone(); }
			set { uvs = (Vector2[])value.Clone(); }
		}

		public Color[] colors {
			get { return (Color[])cols.Clone(); }
			set { cols = (Color[])value.Clone(); }
		}

		public int[] triangles {
			get { return (int[])tris.Clone(); }
			set { tris = (int[])value.Clone(); }
		}

		// No mesh's bounds are read (nothing is rendered), so there is nothing to recompute.
		public void RecalculateBounds()
		{
		}

		internal Mesh Copy()
		{
			Mesh copy = (Mesh)MemberwiseClone();
			copy.name = name + " Instance";
			return copy;
		}
	}
}
