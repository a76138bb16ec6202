// Stand-in for the Unity engine: objects, game objects, components, behaviours and transforms, as
// the scripts in src/ call them. Not the engine; it only lets the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed, doomed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False for null and for a destroyed object.</summary>
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		/// <summary>Copies a game object and its components, fields re-bound to the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be copied here, and its child transforms are not copied;
			// Unity's Instantiate also accepts a component and copies the whole hierarchy below
			// the original.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			var counterpart = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
			foreach (var component in source.components.Skip(1))
			{
				var clone = component.CloneOnto(copy);
				counterpart[component] = clone;
			}
			foreach (var clone in copy.components.Skip(1))
				for (var type = clone.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(clone) is Object value && counterpart.TryGetValue(value, out var bound))
							field.SetValue(clone, bound);
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			obj.doomed |= t <= 0;
			Engine.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; internal set; } = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) foreach (var source in components.OfType<AudioSource>()) source.Stop();
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		/// <summary>
		/// Only the exact name is compared; Unity's Find also accepts a path such as parent/child.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component CloneOnto(GameObject copy)
		{
			var clone = (Component)MemberwiseClone();
			clone.gameObject = copy;
			clone.awoken = clone.started = false;
			if (clone is Renderer renderer) renderer.ForgetOwnMaterial();
			copy.components.Add(clone);
			return clone;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>Message methods (Awake, Start, Update, OnMouseDown …) are found by name: see Engine.</summary>
	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
		public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }
	}

	/// <summary>Children keep their world position when parented, and then move with the parent.</summary>
	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// forward is a fixed field that is never updated from rotation, unlike Unity, which
		/// derives it from the rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);

		/// <summary>
		/// World position is the parent's world position plus the local offset, leaving out the
		/// parent's rotation and scale, which Unity applies.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { var world = position; parentTransform = value; position = world; }
		}

		public void Translate(Vector3 translation) { position += translation; }
	}
}
