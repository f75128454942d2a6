// Stand-in for Unity's engine: mouse, touch, key and axis input, fed by the example host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static Vector2 mouse;
		static bool held, down, up, touching;
		static TouchPhase phase;
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static float axisX, axisY;

		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		public static Touch[] touches {
			get { return touching ? new[] { new Touch { fingerId = 0, position = mouse, phase = phase } } : new Touch[0]; }
		}
		public static int touchCount { get { return touching ? 1 : 0; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		public static float GetAxis(string axisName)
		{
			if (axisName == "Horizontal") {
				return axisX;
			}
			if (axisName == "Vertical") {
				return axisY;
			}
			throw new ArgumentException("Input Axis " + axisName + " is not setup.");
		}

		/// <summary>Stand-in: moves the mouse (and a held touch) to a pixel position, origin bottom-left.</summary>
		public static void SetMouse(Vector2 position)
		{
			if (touching && phase != TouchPhase.Ended) {
				if (phase == TouchPhase.Stationary && position != mouse) {
					phase = TouchPhase.Moved;
				}
			}
			mouse = position;
		}

		/// <summary>Stand-in: presses the left button; a touch begins at the mouse position. A held button can't go down again (a second hold drags).</summary>
		public static void PressMouse()
		{
			if (held) {
				return;
			}
			held = down = touching = true;
			phase = TouchPhase.Began;
		}

		/// <summary>Stand-in: releases the left button; the touch ends.</summary>
		public static void ReleaseMouse()
		{
			held = false;
			up = true;
			if (touching) {
				phase = TouchPhase.Ended;
			}
		}

		/// <summary>Stand-in: presses a key (down this frame, held until released).</summary>
		public static void PressKey(KeyCode key)
		{
			if (keys.Add(key)) {
				keysDown.Add(key);
			}
		}

		/// <summary>Stand-in: releases a key (up this frame).</summary>
		public static void ReleaseKey(KeyCode key)
		{
			if (keys.Remove(key)) {
				keysUp.Add(key);
			}
		}

		/// <summary>Stand-in: holds the Horizontal and Vertical axes at these values.</summary>
		public static void SetAxes(float x, float y)
		{
			axisX = x;
			axisY = y;
		}

		/// <summary>No button, key, touch or axis held: a fresh start.</summary>
		internal static void Reset()
		{
			mouse = Vector2.zero;
			held = down = up = touching = false;
			keys.Clear();
			EndFrame();
			axisX = axisY = 0;
		}

		internal static void EndFrame()
		{
			down = up = false;
			keysDown.Clear();
			keysUp.Clear();
			if (touching) {
				touching = phase != TouchPhase.Ended;
				phase = TouchPhase.Stationary;
			}
		}
	}
}
