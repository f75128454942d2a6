// Stand-in for Unity's engine: a mesh's vertex data and bounds (nothing is drawn).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] verts = new Vector3[0];
		Vector2[] uvs = new Vector2[0];
		Color[] cols = new Color[0];
		int[] tris = new int[0];
		Bounds box;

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

		public Bounds bounds {
			get { return box; }
		}

		public void RecalculateBounds()
		{
			if (verts.Length == 0) {
				box = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Vector3 min = verts[0], max = verts[0];
			foreach (Vector3 v in verts) {
				min = new Vector3(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y), Mathf.Min(min.z, v.z));
				max = new Vector3(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y), Mathf.Max(max.z, v.z));
			}
			box.SetMinMax(min, max);
		}

		internal Mesh Copy()
		{
			Mesh copy = (Mesh)MemberwiseClone();
			copy.name = name + " Instance";
			return copy;
		}
	}
}
