// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI and its value types. Each
// GUI call of a frame's OnGUI is recorded with its rect on the screen; a button answers the tap
// that falls in it.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format("{0:0},{1:0} {2:0}x{3:0}", x, y, width, height);
		}
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyle
	{
		public string name = "";

		public int fontSize;

		public bool wordWrap;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			wordWrap = other.wordWrap;
		}

		/// <summary>
		/// A size from the text's length and the font size: each letter 0.6 of the size wide.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2(0.6f * fontSize * content.text.Length, 1.2f * fontSize);
		}

		public override string ToString()
		{
			return name + " " + fontSize;
		}
	}

	public static class GUI
	{
		internal static List<string> risbe = new List<string>();

		internal static Vector2? dotik;

		private static Stack<Vector2> skupine = new Stack<Vector2>();

		private static Rect NaZaslonu(Rect r)
		{
			foreach (Vector2 zamik in skupine)
			{
				r.x += zamik.x;
				r.y += zamik.y;
			}
			return r;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			risbe.Add("Label \"" + text + "\" " + NaZaslonu(position) + " " + style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Gumb(position, "\"" + text + "\"", style);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Gumb(position, image.name, style);
		}

		/// <summary>
		/// True in the frame of a tap that falls in the button; the first button drawn there takes it.
		/// </summary>
		private static bool Gumb(Rect position, string napis, GUIStyle style)
		{
			Rect r = NaZaslonu(position);
			risbe.Add("Button " + napis + " " + r + " " + style);
			if (dotik.HasValue && r.Contains(dotik.Value))
			{
				dotik = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			risbe.Add("Texture " + image.name + " " + NaZaslonu(position));
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image, scaleMode);
		}

		public static void BeginGroup(Rect position)
		{
			skupine.Push(new Vector2(position.x, position.y));
		}

		public static void EndGroup()
		{
			skupine.Pop();
		}
	}
}
