// Plain stand-in for the game engine: immediate-mode GUI that records each draw instead of rendering it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin ();
		static readonly Stack<Rect> groups = new Stack<Rect> ();
		public static GUISkin skin;
		public static Color color, backgroundColor;

		internal static void Reset ()
		{
			skin = defaultSkin;
			color = backgroundColor = Color.white;
			groups.Clear ();
		}

		static Rect Draw (string kind, Rect position, object content)
		{
			Rect group = groups.Count > 0 ? groups.Peek () : new Rect ();
			// Draws are offset by the enclosing group, but unlike in Unity they are not clipped to
			// it.
			position.x += group.x;
			position.y += group.y;
			Engine.draws.Add (kind + " " + position + " " + content);
			return position;
		}

		public static void Label (Rect position, object content, GUIStyle style = null) { Draw ("Label", position, content); }
		public static void DrawTexture (Rect position, Texture image) { Draw ("DrawTexture", position, image); }

		/// <summary>
		/// True when mouse button 0 went up this frame inside the rect (GUI y runs down from the top);
		/// the first button that takes the click uses it up.
		/// </summary>
		public static bool Button (Rect position, object content, GUIStyle style)
		{
			Rect r = Draw ("Button", position, content);
			if (!Input.mouseUp || !r.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
				return false;
			Input.mouseUp = false;
			return true;
		}

		public static void BeginGroup (Rect position) { groups.Push (Draw ("Group", position, null)); }
		public static void EndGroup () { groups.Pop (); }
	}

	public static class GUIUtility
	{
		/// <summary>
		/// This only records the call. Unity changes GUI.matrix, but here later draws are not
		/// turned.
		/// </summary>
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) { Engine.draws.Add ("Rotate " + angle.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture) + " around " + pivotPoint.x + "," + pivotPoint.y); }
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle ();
		public readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle> ();
		public GUIStyle GetStyle (string styleName) { return styles[styleName]; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Material : Object { }
	public class Camera : Behaviour { }
	public struct Plane { }

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color clear { get { return new Color (0, 0, 0, 0); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
		public static Color black { get { return new Color (0, 0, 0, 1); } }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
	}

	/// <summary>
	/// The editor's scene-view drawing: each call is recorded for the host.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine (Vector3 from, Vector3 to) { Engine.gizmos.Add ("Line " + from + " " + to); }
		public static void DrawSphere (Vector3 center, float radius) { Engine.gizmos.Add ("Sphere " + center + " " + radius); }
	}
}
