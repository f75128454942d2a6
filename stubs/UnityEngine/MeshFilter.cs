// Stand-in for Unity's engine: holds the mesh a MeshRenderer draws.
using System;

namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		Mesh shared;
		[NonSerialized] bool instanced;

		public Mesh sharedMesh {
			get { return shared; }
			set { shared = value; instanced = false; }
		}

		/// <summary>On first use, this filter's own copy of the shared mesh (a new mesh if there is none).</summary>
		public Mesh mesh {
			get {
				if (!instanced) {
					shared = shared == null ? new Mesh() : shared.Copy();
					instanced = true;
				}
				return shared;
			}
		}
	}
}
