// Stand-in for Unity's engine: a camera, projecting perspective or orthographic from its transform into its viewport rect.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { internal get; set; } = 60;
		public bool orthographic { internal get; set; }
		public float orthographicSize { internal get; set; } = 5;
		internal float nearClipPlane { get; set; } = 0.3f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

		public float fov {
			get { return fieldOfView; }
			set { fieldOfView = value; }
		}

		/// <summary>The viewport in pixels, kept inside the screen.</summary>
		public Rect pixelRect {
			get {
				Rect r = rect;
				float x0 = Mathf.Clamp01(r.x), y0 = Mathf.Clamp01(r.y);
				float x1 = Mathf.Clamp01(r.x + r.width), y1 = Mathf.Clamp01(r.y + r.height);
				return new Rect(x0 * Screen.width, y0 * Screen.height, (x1 - x0) * Screen.width, (y1 - y0) * Screen.height);
			}
		}

		public float aspect {
			get { Rect r = pixelRect; return r.width / r.height; }
		}

		public static Camera main {
			get {
				foreach (Camera c in FindObjectsOfType(typeof(Camera))) {
					if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") {
						return c;
					}
				}
				return null;
			}
		}

		public static Camera mainCamera { get { return main; } }

		// Half width and half height of the view at depth z.
		Vector2 Half(float z)
		{
			float h = orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector2(h * aspect, h);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 d = position - t.position;
			Vector3 v = new Vector3(Vector3.Dot(d, t.right), Vector3.Dot(d, t.up), Vector3.Dot(d, t.forward));
			Vector2 h = Half(v.z);
			Rect r = pixelRect;
			return new Vector3(r.x + (v.x / h.x + 1) * 0.5f * r.width, r.y + (v.y / h.y + 1) * 0.5f * r.height, v.z);
		}

		/// <summary>The world point under a pixel at position.z in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Transform t = transform;
			Vector2 h = Half(position.z);
			Rect r = pixelRect;
			float x = ((position.x - r.x) / r.width * 2 - 1) * h.x, y = ((position.y - r.y) / r.height * 2 - 1) * h.y;
			return t.position + t.right * x + t.up * y + t.forward * position.z;
		}

		/// <summary>The ray from the near plane through a pixel.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(origin, orthographic ? transform.forward : origin - transform.position);
		}
	}
}
