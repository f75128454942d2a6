// Stand-in for Unity's engine: a flat screen-space image placed by its transform and pixel inset.
namespace UnityEngine
{
	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>As Unity: the transform's x, y (viewport) and scale (centred) times the screen size, plus the inset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect((p.x - s.x * 0.5f) * w + pixelInset.x, (p.y - s.y * 0.5f) * h + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = GetScreenRect();
			return screenPosition.x >= r.xMin && screenPosition.x < r.xMax && screenPosition.y >= r.yMin && screenPosition.y < r.yMax;
		}
	}
}
