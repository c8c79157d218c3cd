/*
 * Stand-in for Unity's immediate-mode GUI: GUI (matrix, Button, RepeatButton, DrawTexture, Label),
 * GUIStyle, Texture, Event, EventType and Screen. Rects pass through GUI.matrix both for drawing and
 * for hit tests. What the Repaint pass draws is recorded in Engine.screen: that record is the screen.
 */
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 1280;
	}

	public class Texture : Object
	{
		public int width { get; } = 256;
		public int height { get; } = 256;
	}

	public class GUIStyle
	{
		public string name { get; set; }
	}

	public enum EventType { MouseDown, MouseUp, MouseDrag, Repaint, Used }

	public class Event
	{
		public static Event current { get; internal set; } = new Event { type = EventType.Repaint };
		public EventType type { get; set; }
		public void Use() => type = EventType.Used;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		static Rect OnScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + r.width, r.y + r.height, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static void Record(string what, Rect r)
		{
			if (Event.current.type == EventType.Repaint) Engine.screen.Add($"{what} {OnScreen(r)}");
		}

		public static void DrawTexture(Rect position, Texture image) => Record("texture " + image?.name, position);

		public static void Label(Rect position, string text, GUIStyle style) => Record($"label {style?.name} \"{text}\"", position);

		/// <summary>True in the MouseUp pass when the press and the release both fell inside; it then uses the event.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("button " + style?.name, position);
			Rect r = OnScreen(position);
			if (Event.current.type != EventType.MouseUp || !r.Contains(Input.pressPoint) || !r.Contains(Input.guiPoint)) return false;
			Event.current.Use();
			return true;
		}

		/// <summary>True in every pass but MouseUp while a press that began inside is held inside.</summary>
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Record("button " + style?.name, position);
			Rect r = OnScreen(position);
			EventType type = Event.current.type;
			return Input.held && type != EventType.MouseUp && type != EventType.Used && r.Contains(Input.pressPoint) && r.Contains(Input.guiPoint);
		}
	}
}
