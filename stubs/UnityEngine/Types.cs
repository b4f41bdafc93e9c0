// Stand-in for the Unity engine (UnityEngine): the plain types, input, camera, components, the web
// request, textures and the device's Android classes that the game's scripts call. See Engine.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float k) { return new Vector3 (a.x * k, a.y * k, a.z * k); }
		public static bool operator == (Vector3 a, Vector3 b) { return Distance (a, b) < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && v == this; }
		/// <summary>
		/// Every vector hashes to 0 here, unlike Unity, whose hash is computed from x, y and z;
		/// equality still goes by the distance tolerance in the == operator.
		/// </summary>
		public override int GetHashCode () { return 0; }
		public static float Distance (Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z); }
		/// <summary>
		/// t is not clamped in this stub, unlike Unity's Vector3.Lerp, which clamps t to 0..1, so a
		/// t above 1 overshoots past b.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public static class Mathf
	{
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x <= x + width && p.y >= y && p.y <= y + height; }
		public bool Overlaps (Rect o) { return o.x < x + width && x < o.x + o.width && o.y < y + height && y < o.y + o.height; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down;
		/// <summary>
		/// The button number is ignored, so every button reads the same state, unlike Unity, which
		/// reports each mouse button on its own.
		/// </summary>
		public static bool GetMouseButton (int button) { return down; }
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
	}

	public static class Time
	{
		public static float time { get { return Engine.frame * Engine.step; } }
		public static float deltaTime { get { return Engine.step; } }
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static bool isEditor;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		// A folder of this machine: the setting PERSISTENT_DATA_PATH, else one under the temp folder.
		public static string persistentDataPath {
			get { return Directory.CreateDirectory (Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH") ?? Path.Combine (Path.GetTempPath (), "persistentData")).FullName; }
		}

		public static void LoadLevel (string name) { Engine.LoadLevel (name); }
		public static void OpenURL (string url) { Engine.print ("open " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.print ("log " + message); }
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute (string tooltip) { }
	}

	public class WaitForEndOfFrame { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// Picks the first active object that has a Camera component, unlike Unity, which returns
		/// the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.objects.Where (g => g.activeInHierarchy).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null); } }
		float unit { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return transform.position + new Vector3 ((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3 (d.x / unit + Screen.width / 2f, d.y / unit + Screen.height / 2f, d.z);
		}
	}

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
		/// <summary>
		/// Texture, rect and pivot are ignored and the sprite holds no image, unlike Unity, which
		/// builds the sprite from that region of the texture.
		/// </summary>
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite (""); }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class ParticleSystem : Component { }

	public class Collider2D : Behaviour
	{
		internal Vector3? last;
		internal bool moved { get { return last != null && last != transform.position; } }
		internal virtual Rect rect { get { return new Rect (); } }
		public bool OverlapPoint (Vector2 point) { return rect.Contains (point); }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		internal override Rect rect { get { Vector3 p = transform.position; return new Rect (p.x - size.x / 2, p.y - size.y / 2, size.x, size.y); } }
	}

	public class AudioSource : Behaviour
	{
		public void PlayDelayed (float delay) { Engine.later (delay, this, () => Engine.print ("sound " + gameObject.name)); }
	}

	public enum TextureFormat { RGB24 = 3 }

	// Nothing is drawn here, so the screen that ReadPixels reads is blank; the PNG is a real one.
	public class Texture2D : Object
	{
		public int width, height;
		byte[] pixels;

		public Texture2D (int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipmap = false)
		{
			this.width = width;
			this.height = height;
			pixels = new byte [width * height * 3];
		}

		public void ReadPixels (Rect source, int destX, int destY) { Array.Clear (pixels, 0, pixels.Length); }
		public void Apply () { }

		public bool LoadImage (byte[] data)
		{
			// Only width and height are read from the PNG header and no pixels are decoded, unlike
			// Unity, which decodes PNG or JPG data into the texture's pixels.
			if (data.Length < 24 || data [1] != 'P') return false;
			width = bigEndian (data, 16);
			height = bigEndian (data, 20);
			return true;
		}

		public byte[] EncodeToPNG ()
		{
			var image = new MemoryStream ();
			using (var z = new ZLibStream (image, CompressionLevel.Optimal, true))
				for (int row = height - 1; row >= 0; row--) {
					z.WriteByte (0);
					z.Write (pixels, row * width * 3, width * 3);
				}
			var png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			chunk (png, "IHDR", bigEndian (width).Concat (bigEndian (height)).Concat (new byte[] { 8, 2, 0, 0, 0 }).ToArray ());
			chunk (png, "IDAT", image.ToArray ());
			chunk (png, "IEND", new byte [0]);
			return png.ToArray ();
		}

		static void chunk (Stream png, string type, byte[] data)
		{
			byte[] body = Encoding.ASCII.GetBytes (type).Concat (data).ToArray ();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			png.Write (bigEndian (data.Length));
			png.Write (body);
			png.Write (bigEndian ((int)~crc));
		}

		static byte[] bigEndian (int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
		static int bigEndian (byte[] b, int at) { return b [at] << 24 | b [at + 1] << 16 | b [at + 2] << 8 | b [at + 3]; }
	}

	// The web request: done when made, so a coroutine that yields it goes on at the next frame.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds (5) };
		public string error, text;
		public byte[] bytes;

		public WWW (string url)
		{
			try {
				HttpResponseMessage answer = http.GetAsync (url).Result;
				bytes = answer.Content.ReadAsByteArrayAsync ().Result;
				text = Encoding.UTF8.GetString (bytes);
				if (!answer.IsSuccessStatusCode) error = (int)answer.StatusCode + " " + answer.ReasonPhrase;
			} catch (Exception e) {
				error = e.GetBaseException ().Message;
			}
		}

		public Texture2D texture { get { var t = new Texture2D (0, 0); t.LoadImage (bytes); return t; } }
	}

	// The device's Java side, as far as sharing calls it: startActivity prints the intent.
	public class AndroidJavaObject
	{
		internal Dictionary<string, object> extras = new Dictionary<string, object> ();
		internal string text;

		public AndroidJavaObject (string className) { text = className; }

		public T Call<T> (string method, params object[] args)
		{
			Call (method, args);
			return (T)(object)this;
		}

		public void Call (string method, params object[] args)
		{
			if (method == "startActivity") {
				var intent = (AndroidJavaObject)args [0];
				Engine.print (string.Join (" ", new[] { "startActivity" }.Concat (intent.extras.Select (e => e.Key + "=" + e.Value))));
			} else extras [method == "putExtra" ? (string)args [0] : method.Substring (3).ToLower ()] = args [args.Length - 1];
		}

		public override string ToString () { return text; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }

		public T GetStatic<T> (string field)
		{
			if (field == "currentActivity") return (T)(object)new AndroidJavaObject ("activity");
			return (T)(object)(field == "ACTION_SEND" ? "android.intent.action.SEND" : "android.intent.extra.STREAM");
		}

		public T CallStatic<T> (string method, params object[] args) { return (T)(object)new AndroidJavaObject ((string)args [0]); }
	}
}

namespace UnityEngine.UI
{
	public class Text : UnityEngine.Behaviour { }
}
