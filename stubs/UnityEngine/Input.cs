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
		public static int touchCount => 0;
		public static Vector3 mousePosition => mouse;
		public static bool anyKey => buttonHeld || keysThisFrame.Count > 0;
		public static bool anyKeyDown => buttonDown || keysThisFrame.Count > 0;

		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
		public static bool GetMouseButton(int button) => button == 0 && buttonHeld;
		public static bool GetKeyDown(KeyCode key) => keysThisFrame.Contains(key);
		public static bool GetKey(KeyCode key) => keysThisFrame.Contains(key) || (key == KeyCode.Mouse0 && buttonHeld);

		// Mouse X/Y: the pointer's pixel movement over the frame times 0.1; keys give -1, 0 or 1.
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Mouse X": return mouseDelta.x;
				case "Mouse Y": return mouseDelta.y;
				case "Horizontal": return KeyAxis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A);
				case "Vertical": return KeyAxis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
				case "Fire1": return buttonHeld || keysThisFrame.Contains(KeyCode.LeftControl) ? 1f : 0f;
				default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
			}
		}
		public static float GetAxisRaw(string axisName) => GetAxis(axisName);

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
		Backspace = 8,
		Tab = 9,
		Clear = 12,
		Return = 13,
		Pause = 19,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Insert = 277,
		Home = 278,
		End = 279,
		PageUp = 280,
		PageDown = 281,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306,
		RightAlt = 307,
		LeftAlt = 308,
		Menu = 319,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325
	}
}
