// Stand-in for the Unity engine: camera, renderer, audio, 2D physics parts, GUI, screen, input, time
// and application, as the scripts in src/ call them. No pixels and no audio device: what would be
// seen or heard is printed as a line (see Engine.Print). Not the engine; it only lets the scripts run.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>An orthographic camera; orthographicSize is half the view height in world units.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5, nearClipPlane = 0.3f, farClipPlane = 1000;
		public Rect rect = new Rect(0, 0, 1, 1);
		Matrix4x4? projection;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public float aspect { get { return rect.width * Screen.width / (rect.height * Screen.height); } }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			var p = transform.position;
			return new Vector3(p.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2 * orthographicSize, p.z + v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return ViewportToWorldPoint(new Vector3((s.x / Screen.width - rect.x) / rect.width, (s.y / Screen.height - rect.y) / rect.height, s.z));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var p = transform.position;
			float vx = (w.x - p.x) / (2 * orthographicSize * aspect) + 0.5f, vy = (w.y - p.y) / (2 * orthographicSize) + 0.5f;
			return new Vector3((rect.x + vx * rect.width) * Screen.width, (rect.y + vy * rect.height) * Screen.height, w.z - p.z);
		}

		/// <summary>Orthographic from size, aspect and clip planes until a script sets one.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projection.HasValue) return projection.Value.Copy();
				var m = Matrix4x4.identity;
				m[0, 0] = 1 / (orthographicSize * aspect);
				m[1, 1] = 1 / orthographicSize;
				m[2, 2] = -2 / (farClipPlane - nearClipPlane);
				m[2, 3] = -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane);
				return m;
			}
			set { projection = value.Copy(); }
		}

		/// <summary>From the camera's position; camera space looks down -z.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var p = transform.position;
				var m = Matrix4x4.identity;
				m[2, 2] = -1;
				m[0, 3] = -p.x;
				m[1, 3] = -p.y;
				m[2, 3] = p.z;
				return m;
			}
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		Material own;

		/// <summary>The object's own copy of its material, made when first asked for.</summary>
		public Material material
		{
			get { if (own == null) sharedMaterial = own = new Material { color = sharedMaterial.color }; return own; }
		}

		internal void ForgetOwnMaterial() { own = null; }

		public Bounds bounds
		{
			get
			{
				var s = transform.localScale;
				return new Bounds { center = transform.position, extents = new Vector3(Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2) };
			}
		}
	}

	/// <summary>A named placeholder for a sound, with its length in seconds.</summary>
	public class AudioClip : Object
	{
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, panLevel = 1, dopplerLevel = 1;
		public AudioClip clip;
		float end = -1;

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Print("sound " + clip.name); }

		public void Play()
		{
			end = Time.time + clip.length;
			Engine.Print("music " + clip.name);
		}

		internal void Stop() { end = -1; }

		public bool isPlaying { get { return gameObject.activeInHierarchy && Time.time < end; } }
	}

	/// <summary>Its settings are kept; no forces act. Colliders of its object report triggers.</summary>
	public class Rigidbody2D : Component
	{
		public bool fixedAngle, isKinematic;
		public float gravityScale = 1;
	}

	public class Collider2D : Behaviour { }

	/// <summary>Its box is its object's position ± |localScale| × size / 2.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal Vector2 half { get { var s = transform.localScale; return new Vector2(Math.Abs(s.x) * size.x / 2, Math.Abs(s.y) * size.y / 2); } }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		public static int depth;

		public static void Box(Rect position, string text) { Engine.Box(text); }
		public static void DrawTexture(Rect position, Texture image) { Engine.drawn.Add(color.a); }
	}

	public enum ScreenOrientation { Portrait, Landscape, LandscapeLeft }

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	public static class Time
	{
		public static float time { get { return Engine.frame * deltaTime; } }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Engine.pendingScene = index; }

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0) throw new ArgumentException("no scene " + name);
			Engine.pendingScene = index;
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log " + message); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		public static Vector3 acceleration { get { return Engine.acceleration; } }
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
