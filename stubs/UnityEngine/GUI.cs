// Stand-in for the Unity engine: mouse input, immediate-mode GUI events, buttons and drawing records.
namespace UnityEngine
{
	// Button 0 only; set through Engine.SetMouse.
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool held;
		internal static bool down;
		internal static bool up;

		public static Vector3 mousePosition { get { return mouse; } }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
	}

	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		MouseDrag = 3,
		Repaint = 7,
		Layout = 8
	}

	public class Event
	{
		// Set while OnGUI runs; null otherwise.
		public static Event current { get; internal set; }

		public EventType type { get; set; }

		// A button already took this mouse-down or mouse-up.
		internal bool used;
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();

		// A new style each time, since callers change it.
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	// Rects in GUI space: pixels from the top left.
	public static class GUI
	{
		public static Color color { get; set; }
		public static Color contentColor { get; set; }

		// The repeat button that took the mouse-down: its number in its OnGUI call (0: none).
		internal static int hotControl;
		static int _controls;

		internal static void ResetState()
		{
			color = Color.white;
			contentColor = Color.white;
			_controls = 0;
		}

		public static void Label(Rect position, string text)
		{
			if (IsRepaint()) Engine.Record(null, position, false, text, Tint());
		}

		public static bool Button(Rect position, string text)
		{
			return DoButton(position, null, null, text, false);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return DoButton(position, image, style, null, false);
		}

		public static bool RepeatButton(Rect position, Texture image, GUIStyle style)
		{
			return DoButton(position, image, style, null, true);
		}

		// Button: true on the mouse-up inside the rect when the press began inside it too.
		// RepeatButton: the first one under the mouse-down takes it; true in each event while
		// that one is held inside its rect.
		static bool DoButton(Rect rect, Texture image, GUIStyle style, string text, bool repeat)
		{
			Event e = Event.current;
			if (e == null) return false;
			int id = ++_controls;
			if (e.type == EventType.Repaint) Engine.Record(ImageName(image, style, text), rect, true, text, Tint());
			Vector2 at = Engine.GuiPoint(Input.mouse);
			if (repeat && e.type == EventType.MouseDown && !e.used && rect.Contains(at))
			{
				hotControl = id;
				e.used = true;
			}
			if (repeat) return Input.held && hotControl == id && rect.Contains(at);
			if (e.type != EventType.MouseUp || e.used) return false;
			if (!rect.Contains(at) || !rect.Contains(Engine.pressPoint)) return false;
			e.used = true;
			return true;
		}

		static string ImageName(Texture image, GUIStyle style, string text)
		{
			if (image) return image.name;
			if (style != null && style.normal.background) return style.normal.background.name;
			if (style != null && style.active.background) return style.active.background.name;
			return text;
		}

		static bool IsRepaint()
		{
			return Event.current != null && Event.current.type == EventType.Repaint;
		}

		static Color Tint()
		{
			Color a = color, b = contentColor;
			return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a);
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color, Material mat)
		{
			if (Event.current == null || Event.current.type != EventType.Repaint) return;
			Engine.Record(texture ? texture.name : null, screenRect, false, null, color);
		}
	}
}
