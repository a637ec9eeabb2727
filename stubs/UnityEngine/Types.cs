// Stand-in for the Unity engine: value types, input, screen, saved prefs, GUI and the built-in
// components, only the members the scripts in src/ and the host use. No renderer or speaker: drawing
// does nothing and sound is reported by a Debug.Log line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public void Normalize()
		{
			float length = (float)Math.Sqrt(sqrMagnitude);
			// A zero vector gives NaN parts here. Unity's Normalize sets a vector too short to
			// divide to zero.
			this = this * (1 / length);
		}

		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	/// <summary>Keeps the Euler angles it was made from, in degrees.</summary>
	public struct Quaternion
	{
		public float x, y, z;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z }; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// Struct equality compares this array by reference, so two matrices with equal values are
		/// unequal. Unity compares the elements.
		/// </summary>
		float[] m;

		public float this[int row, int column] { get { return m == null ? 0 : m[row * 4 + column]; } }

		static Matrix4x4 Of(params float[] values) { return new Matrix4x4 { m = values }; }

		public static Matrix4x4 identity { get { return Of(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); } }

		/// <summary>Translation times rotation (Z, then X, then Y, as Unity turns) times scale.</summary>
		public void SetTRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			double r = Math.PI / 180;
			float cx = (float)Math.Cos(q.x * r), sx = (float)Math.Sin(q.x * r);
			float cy = (float)Math.Cos(q.y * r), sy = (float)Math.Sin(q.y * r);
			float cz = (float)Math.Cos(q.z * r), sz = (float)Math.Sin(q.z * r);
			this = Of(1, 0, 0, pos.x, 0, 1, 0, pos.y, 0, 0, 1, pos.z, 0, 0, 0, 1)
				* Of(cy, 0, sy, 0, 0, 1, 0, 0, -sy, 0, cy, 0, 0, 0, 0, 1)
				* Of(1, 0, 0, 0, 0, cx, -sx, 0, 0, sx, cx, 0, 0, 0, 0, 1)
				* Of(cz, -sz, 0, 0, sz, cz, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1)
				* Of(s.x, 0, 0, 0, 0, s.y, 0, 0, 0, 0, s.z, 0, 0, 0, 0, 1);
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			var product = new float[16];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						product[i * 4 + j] += a[i, k] * b[k, j];
			return Of(product);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color gray { get { return grey; } }
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host sets what the player does; keys down last one frame.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fields the host can set. In Unity they are read-only properties.
		/// </summary>
		public static int width = 1024, height = 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Keeps its keys in a small file in the working folder.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static bool HasKey(string key) { return Read().ContainsKey(key); }
		public static int GetInt(string key) { return Read().TryGetValue(key, out var value) ? int.Parse(value) : 0; }

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class GUIStyle { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;
		/// <summary>
		/// Checks only pixelInset. Unity also places the texture by its transform position.
		/// </summary>
		public bool HitTest(Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		public float[] layerCullDistances;
		public float orthographicSize;
		public Rect rect = new Rect(0, 0, 1, 1);
	}

	public class Renderer : Behaviour { }

	public class AudioClip : Object
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("PlayOneShot " + clip.name); }
	}
}
