// Stand-in for Unity's engine: a flat screen-space image placed by its transform and pixel inset.
namespace UnityEngine
{
	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		/// <summary>Is the screen point inside? As Unity: the transform's x, y (viewport) and scale (centred) times the screen size, plus the inset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			float xMin = (p.x - s.x * 0.5f) * w + pixelInset.x;
			float yMin = (p.y - s.y * 0.5f) * h + pixelInset.y;
			float xMax = (p.x + s.x * 0.5f) * w + pixelInset.x + pixelInset.width;
			float yMax = (p.y + s.y * 0.5f) * h + pixelInset.y + pixelInset.height;
			return screenPosition.x >= xMin && screenPosition.x < xMax && screenPosition.y >= yMin && screenPosition.y < yMax;
		}
	}
}
