// Stand-in for Unity's time, input and screen (not Unity itself): a fixed frame step and a pointer, buttons, keys and a
// touch keyboard that the host sets frame by frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Time
	{
		public const float step = 1f / 60f;
		public static float time { get; private set; }
		public static float deltaTime { get { return step; } }
		public static int frameCount { get; private set; }
		internal static void Reset() { time = 0; frameCount = 0; }
		internal static void Advance() { frameCount++; time += step; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public class Input
	{
		static bool held, wasHeld, down, released;
		static Vector3 lastPosition;
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>(), keysSent = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; set; }

		/// <summary>Holds the pointer down (true) or lets it go (false) from the next frame on.</summary>
		public static void SetButton(bool pressed) { held = pressed; }
		/// <summary>A key let go during the next frame.</summary>
		public static void SendKeyUp(KeyCode key) { keysSent.Add(key); }

		internal static void Reset() { held = wasHeld = down = released = false; keysUp.Clear(); keysSent.Clear(); mousePosition = lastPosition = Vector3.zero; }

		internal static void BeginFrame()
		{
			down = held && !wasHeld;
			released = !held && wasHeld;
			keysUp.Clear();
			keysUp.UnionWith(keysSent);
			keysSent.Clear();
		}

		internal static void EndFrame() { wasHeld = held; lastPosition = mousePosition; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		/// <summary>"Mouse Y": the pointer's move up since the last frame, in pixels times 0.1 (Unity's default sensitivity).</summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse Y" ? (mousePosition.y - lastPosition.y) * 0.1f : 0f; }
	}

	public sealed class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The device's touch keyboard: the host types into the one opened last.</summary>
	public class TouchScreenKeyboard
	{
		public static TouchScreenKeyboard Last { get; private set; }
		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get; private set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			Last = new TouchScreenKeyboard { text = text, active = true };
			return Last;
		}

		/// <summary>The player types text and closes the keyboard.</summary>
		public void Type(string typed) { text = typed; done = true; }
	}
}
