// Stand-in for the Unity engine, not the engine: the immediate-mode GUI keeps each control drawn in a
// frame for the host to show and click, and the mouse and keys come from the frame that the host runs.
namespace UnityEngine {
	public enum EventType { MouseDown, MouseUp, ScrollWheel, Repaint }

	public enum KeyCode { None, Space, Home }

	public class Event {
		public static Event current { get; internal set; }
		public EventType rawType { get; internal set; }
		public Vector2 delta { get; internal set; }
		internal int button;
		// In GUI coordinates: the origin top left.
		internal Vector2 mousePosition;
	}

	public class DrawnControl {
		public string kind, text;
		public Rect rect;
		public Color color;
	}

	public static class GUI {
		public static Color color = Color.white;

		public static void Label (Rect position, string text) { Draw("Label", position, text); }

		// True when the frame's mouse-up falls inside it.
		public static bool Button (Rect position, string text) {
			Draw("Button", position, text);
			return Event.current.rawType == EventType.MouseUp && position.Contains(Event.current.mousePosition);
		}

		static void Draw (string kind, Rect position, string text) {
			Engine.controls.Add(new DrawnControl { kind = kind, rect = position, text = text, color = color });
		}
	}

	public static class GUILayout {
		static Rect area;

		public static void BeginArea (Rect screenRect) { area = screenRect; }

		public static Vector2 BeginScrollView (Vector2 scrollPosition) { return scrollPosition; }

		public static void Label (string text) { GUI.Label(area, text); }

		public static void EndScrollView () { }

		public static void EndArea () { }
	}

	// The origin of mousePosition is bottom left, as the engine has it.
	public static class Input {
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) { return Event.current.rawType == EventType.MouseDown && Event.current.button == button; }

		public static bool GetMouseButtonUp (int button) { return Event.current.rawType == EventType.MouseUp && Event.current.button == button; }

		public static bool GetKeyDown (KeyCode key) { return Engine.key == key; }
	}
}
