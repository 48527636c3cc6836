// A stand-in for the Unity engine, written from its callers in src/: the legacy immediate GUI.
// It draws no pixels: it records what each frame drew, in screen pixels, for the host to print,
// and hands a click to the first enabled control under it.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D : Object { }

	public class Font : Object { }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		// A string style is the skin's style of that name.
		public static implicit operator GUIStyle(string name)
		{
			return GUI.skin ? GUI.skin.GetStyle(name) : new GUIStyle { name = name };
		}
	}

	public class GUISkin : Object
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string name)
		{
			if (!styles.ContainsKey(name))
				styles[name] = new GUIStyle { name = name };
			return styles[name];
		}
	}

	// What one GUI call drew.
	public class Drawn
	{
		public string kind, name, text;
		public Rect rect;
		public bool disabled, on;
		public float angle;
	}

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		internal static float angle;
		internal static bool repaint = true;
		internal static bool click;

		// As Unity does before each OnGUI.
		internal static void Begin()
		{
			depth = 0;
			skin = null;
			matrix = Matrix4x4.identity;
			enabled = true;
			angle = 0;
		}

		// Records the control when repainting; tells whether the mouse is inside it.
		static bool Draw(string kind, string name, string text, Rect r, bool on = false)
		{
			Rect screen = new Rect(r.x * matrix.scale.x + matrix.translation.x, r.y * matrix.scale.y + matrix.translation.y,
				r.width * matrix.scale.x, r.height * matrix.scale.y);
			if (repaint)
				Host.drawn.Add(new Drawn { kind = kind, name = name, text = text, rect = screen, disabled = !enabled, on = on, angle = angle });
			return Input.mouse.x >= screen.x && Input.mouse.x < screen.x + screen.width
				&& Input.mouse.y >= screen.y && Input.mouse.y < screen.y + screen.height;
		}

		static bool Clicked(bool inside)
		{
			if (!(click && enabled && inside))
				return false;
			click = false;
			return true;
		}

		public static void Box(Rect r, string text) { Box(r, text, "box"); }
		public static void Box(Rect r, string text, GUIStyle style) { Draw("Box", style.name, text, r); }
		public static void Label(Rect r, string text, GUIStyle style) { Draw("Label", style.name, text, r); }
		public static void DrawTexture(Rect r, Texture2D texture) { Draw("Texture", texture ? texture.name : "", "", r); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Clicked(Draw("Button", style.name, text, r)); }

		public static bool Toggle(Rect r, bool value, string text, GUIStyle style)
		{
			return Clicked(Draw("Toggle", style.name, text, r, value)) ? !value : value;
		}

		// True while the mouse is held inside it.
		public static bool RepeatButton(Rect r, string text, GUIStyle style)
		{
			return Draw("RepeatButton", style.name, text, r) && enabled && Input.held;
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.angle += angle;
		}
	}
}
