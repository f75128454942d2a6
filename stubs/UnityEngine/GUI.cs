// Stand-in for Unity's engine: the immediate-mode GUI drawn in OnGUI (y runs down from the top of the screen).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		static HashSet<string> drawn = new HashSet<string>();
		static HashSet<string> drawing = new HashSet<string>();
		static bool used;

		/// <summary>Prints the box's text in the frame it appears.</summary>
		public static void Box(Rect position, string text)
		{
			if (drawing.Add(text) && !drawn.Contains(text)) {
				Engine.Print("gui: " + text.Trim().Replace("\n", " "));
			}
		}

		/// <summary>True when the mouse is released over the button this frame; as in Unity, the first button that takes the release uses the event up.</summary>
		public static bool Button(Rect position, string text)
		{
			Vector3 mouse = Input.mousePosition;
			bool hit = !used && Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
			used |= hit;
			return hit;
		}

		internal static void BeginFrame()
		{
			drawing.Clear();
			used = false;
		}

		internal static void EndFrame()
		{
			HashSet<string> last = drawn;
			drawn = drawing;
			drawing = last;
		}
	}
}
