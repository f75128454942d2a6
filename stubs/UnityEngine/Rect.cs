// Stand-in for Unity's engine: Rect.
namespace UnityEngine
{
	public struct Rect
	{
		float m_XMin;
		float m_YMin;
		float m_Width;
		float m_Height;

		public Rect(float left, float top, float width, float height) { m_XMin = left; m_YMin = top; m_Width = width; m_Height = height; }

		public float x { get { return m_XMin; } set { m_XMin = value; } }
		public float y { get { return m_YMin; } set { m_YMin = value; } }
		public float width { get { return m_Width; } set { m_Width = value; } }
		public float height { get { return m_Height; } set { m_Height = value; } }

		// Setting a min edge keeps the max edge in place; setting a max edge changes the size.
		internal float xMin { get { return m_XMin; } set { float xmax = xMax; m_XMin = value; m_Width = xmax - m_XMin; } }
		internal float yMin { get { return m_YMin; } set { float ymax = yMax; m_YMin = value; m_Height = ymax - m_YMin; } }
		internal float xMax { get { return m_Width + m_XMin; } set { m_Width = value - m_XMin; } }
		internal float yMax { get { return m_Height + m_YMin; } set { m_Height = value - m_YMin; } }

		internal bool Contains(Vector2 point) { return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax; }
		public bool Contains(Vector3 point) { return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax; }

		public override string ToString()
		{
			return "(x:" + Mathf.Format(x, 2) + ", y:" + Mathf.Format(y, 2) + ", width:" + Mathf.Format(width, 2) + ", height:" + Mathf.Format(height, 2) + ")";
		}
	}
}
