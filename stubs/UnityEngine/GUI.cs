// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is rendered: each draw is recorded
// for the host (Host.drawn), and a button or slider takes the click of the frame mouse button 0
// goes down with the pointer inside it.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { }
	public class Font : Object { }
	public enum FontStyle { Normal, Bold }
	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public Font font { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public float fixedHeight { get; set; }
		public float fixedWidth { get; set; }
	}

	public class GUISkin
	{
		public GUIStyle horizontalSlider { get; set; } = new GUIStyle();
		public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
	}

	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; }
		public static GUISkin skin { get; set; } = new GUISkin();

		public static void Label(Rect position, string text) { Host.Draw("label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Host.Draw("label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Host.Draw("texture", position, image?.name); }

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			Host.Draw("texture", position, image?.name + " " + texCoords);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("button", position, text);
			return Host.Hit(position);
		}

		// The value under the pointer when clicked so, else the value it was given.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Host.Hit(position)) value = leftValue + Math.Clamp((Input.pointer.x - position.x) / position.width, 0, 1) * (rightValue - leftValue);
			Host.Draw("slider", position, value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			return value;
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Matrix4x4 m = GUI.matrix;
			m.rotation += angle;
			GUI.matrix = m;
		}
	}
}
