// Stand-in for the Unity engine (UnityEngine): Input (mouse, keys and axes as the host feeds them) and KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		struct QueuedEvent { public int kind; public float x, y; public KeyCode key; }

		static readonly List<QueuedEvent> queue = new List<QueuedEvent>();
		static readonly HashSet<KeyCode> keysThisFrame = new HashSet<KeyCode>();
		static Vector3 mouse;
		static Vector2 mouseDelta;
		static bool buttonHeld, buttonDown, buttonUp;

		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 mousePosition => mouse;

		/// <summary>
		/// Only button 0 is tracked, so any other button gives false, while Unity also reports the
		/// right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
		public static bool GetKeyDown(KeyCode key) => keysThisFrame.Contains(key);

		// Mouse X/Y: the pointer's pixel movement over the frame times 0.1; keys give -1, 0 or 1.
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Mouse X": return mouseDelta.x;
				case "Mouse Y": return mouseDelta.y;
				// A key counts only in the frame its event was queued, and the value jumps
				// straight to -1, 0 or 1, whereas Unity follows held keys and eases the value
				// toward them.
				case "Horizontal": return KeyAxis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A);
				case "Vertical": return KeyAxis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
				case "Fire1": return buttonHeld || keysThisFrame.Contains(KeyCode.LeftControl) ? 1f : 0f;
				default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
			}
		}

		static float KeyAxis(KeyCode plus, KeyCode plus2, KeyCode minus, KeyCode minus2)
		{
			float v = 0f;
			if (keysThisFrame.Contains(plus) || keysThisFrame.Contains(plus2)) v += 1f;
			if (keysThisFrame.Contains(minus) || keysThisFrame.Contains(minus2)) v -= 1f;
			return v;
		}

		// kind: 0 press, 1 move, 2 release, 3 key.
		internal static void Queue(int kind, float x, float y, KeyCode key) => queue.Add(new QueuedEvent { kind = kind, x = x, y = y, key = key });

		internal static void BeginFrame()
		{
			Vector3 before = mouse;
			foreach (QueuedEvent e in queue)
			{
				switch (e.kind)
				{
					case 0: mouse = new Vector3(e.x, e.y, 0f); buttonHeld = true; buttonDown = true; break;
					case 1: mouse = new Vector3(e.x, e.y, 0f); break;
					case 2: mouse = new Vector3(e.x, e.y, 0f); buttonHeld = false; buttonUp = true; break;
					case 3: keysThisFrame.Add(e.key); break;
				}
			}
			queue.Clear();
			mouseDelta = new Vector2((mouse.x - before.x) * 0.1f, (mouse.y - before.y) * 0.1f);
		}

		internal static void EndFrame()
		{
			buttonDown = false;
			buttonUp = false;
			keysThisFrame.Clear();
			mouseDelta = Vector2.zero;
		}

		internal static void ResetState()
		{
			queue.Clear();
			EndFrame();
			buttonHeld = false;
			mouse = Vector3.zero;
			multiTouchEnabled = true;
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		A = 97, D = 100, S = 115, W = 119,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		LeftControl = 306
	}
}
