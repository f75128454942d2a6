// Stand-in for Unity's engine: a renderer, kept as state (nothing is drawn).
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool on = true;
		Material shared;
		[NonSerialized] bool instanced;

		public bool enabled {
			get { return on; }
			set { on = value; }
		}

		public bool isVisible {
			get { return on && gameObject.activeInHierarchy; }
		}

		public Material sharedMaterial {
			get { return shared; }
			set { shared = value; instanced = false; }
		}

		/// <summary>On first use, this renderer's own copy of the shared material.</summary>
		public Material material {
			get {
				if (!instanced && shared != null) {
					shared = new Material(shared);
					shared.name += " (Instance)";
					instanced = true;
				}
				return shared;
			}
		}
	}
}
