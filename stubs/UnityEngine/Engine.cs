// Stand-in for the Unity engine: its player loop. It holds the scene table, steps one frame of
// 0.02 s at a time, sends the scripts their messages by name, runs coroutines and Invoke calls,
// turns the host's pointer, keys and tilt into input, and prints what would be seen or heard.
// Not the engine; it only lets the scripts in src/ run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scene table: Application.LoadLevel takes a name or an index of it.</summary>
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		/// <summary>The scene's objects, in the order they were made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The alpha of each texture drawn in the last frame.</summary>
		public static readonly List<float> drawn = new List<float>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static TextWriter output = Console.Out;
		/// <summary>The pointer's screen position and whether its button is down.</summary>
		public static Vector3 pointer;
		public static bool button;
		public static Vector3 acceleration;
		public static bool quit;

		internal static int frame;
		internal static int? pendingScene;
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static HashSet<string> boxes = new HashSet<string>(), boxesBefore = new HashSet<string>();
		static GameObject hovered, pressed;
		static bool wasDown;

		/// <summary>Clears everything and loads the given scene.</summary>
		public static void Start(int scene)
		{
			foreach (var obj in objects.ToList()) Remove(obj);
			destroys.Clear(); invokes.Clear(); routines.Clear(); touching.Clear(); keys.Clear(); drawn.Clear();
			frame = 0; quit = button = wasDown = false; pointer = acceleration = Vector3.zero;
			pendingScene = scene;
			Load();
		}

		/// <summary>Makes the object a prefab: outside the scene, only an original for Instantiate.</summary>
		public static GameObject Prefab(GameObject obj)
		{
			objects.Remove(obj);
			return obj;
		}

		public static void Print(string text)
		{
			output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1}", Time.time, text));
		}

		/// <summary>One frame, in the engine's order of messages.</summary>
		public static void Step()
		{
			foreach (var b in Behaviours(false)) if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			foreach (var b in Behaviours(false)) if (!b.started && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.doomed) { b.started = true; Send(b, "Start"); }
			frame++;
			Broadcast("FixedUpdate");
			Triggers();
			Pointer();
			Broadcast("Update");
			foreach (var call in invokes.Where(i => i.at <= Time.time + 0.001f).ToList())
			{
				invokes.Remove(call);
				if (call.owner) Send(call.owner, call.method);
			}
			foreach (var r in routines.Where(r => r.at <= Time.time + 0.001f).ToList())
			{
				routines.Remove(r);
				if (r.owner && r.owner.gameObject) Resume(r.owner, r.routine);
			}
			Broadcast("LateUpdate");
			foreach (var b in Behaviours(true).Where(b => b.camera)) Send(b, "OnPreCull");
			(boxesBefore, boxes) = (boxes, boxesBefore);
			boxes.Clear();
			drawn.Clear();
			Broadcast("OnGUI");
			foreach (var d in destroys.Where(d => d.at <= Time.time + 0.001f).ToList())
			{
				destroys.Remove(d);
				Remove(d.obj);
			}
			if (pendingScene.HasValue) Load();
		}

		/// <summary>Runs a coroutine to its next yield and schedules the rest.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (!routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Error(e);
				return;
			}
			var wait = routine.Current is WaitForSeconds w ? w.seconds : Time.deltaTime / 2;
			routines.Add((owner, routine, Time.time + wait));
		}

		internal static void Box(string text)
		{
			if (boxes.Add(text) && !boxesBefore.Contains(text)) Print("box " + text);
		}

		static void Load()
		{
			int index = pendingScene.Value;
			pendingScene = null;
			foreach (var obj in objects.Where(o => !o.kept).ToList()) Remove(obj);
			Application.loadedLevel = index;
			Print("scene " + scenes[index].name);
			scenes[index].build();
		}

		static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component) component.gameObject.components.Remove(component);
			if (!(obj is GameObject go)) return;
			objects.Remove(go);
			foreach (var c in go.components) c.destroyed = true;
			foreach (var child in objects.Where(o => o.transform.parent == go.transform).ToList()) Remove(child);
		}

		/// <summary>The behaviours of active objects; with started, only those that have started.</summary>
		static List<MonoBehaviour> Behaviours(bool started)
		{
			return objects.Where(o => o.activeInHierarchy && !o.doomed)
				.SelectMany(o => o.components.OfType<MonoBehaviour>())
				.Where(b => !started || (b.started && b.enabled)).ToList();
		}

		static void Broadcast(string message)
		{
			foreach (var b in Behaviours(true)) if (!b.destroyed) Send(b, message);
		}

		static void SendAll(GameObject target, string message, params object[] args)
		{
			foreach (var b in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) Send(b, message, args);
		}

		/// <summary>Calls the behaviour's method of that name, if it has one; an IEnumerator it returns runs as a coroutine.</summary>
		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var type = b.GetType();
			if (!methods.TryGetValue((type, message), out var method))
				methods[(type, message)] = method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			if (method == null) return;
			try
			{
				if (method.Invoke(b, args) is IEnumerator routine) Resume(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException);
			}
		}

		static void Error(Exception e)
		{
			Print("error " + e.GetType().Name + ": " + e.Message);
		}

		/// <summary>Both objects of each pair of boxes that begin to overlap, one at least with a Rigidbody2D, get OnTriggerEnter2D.</summary>
		static void Triggers()
		{
			var colliders = objects.Where(o => o.activeInHierarchy && !o.doomed)
				.SelectMany(o => o.components.OfType<BoxCollider2D>().Where(c => c.enabled)).ToList();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			var entering = new List<(BoxCollider2D a, BoxCollider2D b)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider2D a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !(a.rigidbody2D || b.rigidbody2D)) continue;
					Vector2 pa = a.transform.position, pb = b.transform.position;
					if (Math.Abs(pa.x - pb.x) >= a.half.x + b.half.x || Math.Abs(pa.y - pb.y) >= a.half.y + b.half.y) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) entering.Add((a, b));
				}
			touching = now;
			foreach (var (a, b) in entering)
			{
				SendAll(a.gameObject, "OnTriggerEnter2D", b);
				SendAll(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		/// <summary>Enter and exit for the object under the pointer; press and release of the button.</summary>
		static void Pointer()
		{
			var camera = Camera.main;
			Vector2 point = camera ? camera.ScreenToWorldPoint(pointer) : pointer;
			var hit = objects.Where(o => o.activeInHierarchy && !o.doomed && o.components.OfType<BoxCollider2D>().Any(c => c.enabled
					&& Math.Abs(point.x - c.transform.position.x) < c.half.x && Math.Abs(point.y - c.transform.position.y) < c.half.y))
				.OrderBy(o => o.transform.position.z).ThenByDescending(o => objects.IndexOf(o)).FirstOrDefault();
			if (hit != hovered)
			{
				if (hovered) SendAll(hovered, "OnMouseExit");
				if (hit) SendAll(hit, "OnMouseEnter");
				hovered = hit;
			}
			if (button && !wasDown && hit) SendAll(pressed = hit, "OnMouseDown");
			if (!button && wasDown && pressed)
			{
				SendAll(pressed, "OnMouseUp");
				pressed = null;
			}
			wasDown = button;
		}
	}
}
