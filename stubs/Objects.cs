/* Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform, MonoBehaviour):
 * only what the game's scripts use, written from their calls. */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model with a flat scene list, components found by type or name, and
	/// script methods run through reflection. Unlike Unity, Instantiate copies no child objects and
	/// wakes no clone, SetActive only flips a flag and calls no OnEnable, OnDisable or Awake, and
	/// Transform positions ignore parent rotation and scale.
	/// </summary>
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, a destroyed object does not count as false here; only a null reference
		/// does.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		/// Clones a GameObject with copies of its components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			foreach (Component part in source.components.Skip(1)) {
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) {
					script.started = false;
				}
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		/// Constructs the component, where Resources may not load, then wakes a script on an active object.
		public Component AddComponent(Type type)
		{
			Component part;
			Resources.constructing = true;
			try {
				part = (Component)Activator.CreateInstance(type);
			} finally {
				Resources.constructing = false;
			}
			part.gameObject = this;
			components.Add(part);
			if (part is MonoBehaviour script && activeInHierarchy) {
				script.Call("Awake", null);
			}
			return part;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// Finds the class by name among the loaded assemblies, as Unity's AddComponent("Name") does.
		public Component AddComponent(string className)
		{
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(string className)
		{
			return components.FirstOrDefault(c => c.GetType().Name == className);
		}

		/// Calls the method of that name on every script of this object, private ones included.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
				script.Call(methodName, value);
			}
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string className) { return gameObject.GetComponent(className); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// Runs Start first if it has not run, then the named method, if the script has one.
		internal void Run(string methodName)
		{
			if (!started) {
				started = true;
				Call("Start", null);
			}
			if (methodName != "Start") {
				Call(methodName, null);
			}
		}

		internal void Call(string methodName, object value)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
				if (method != null) {
					object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		private Transform parent_;

		public Transform parent {
			get { return parent_; }
			set {
				Vector3 world = position;
				parent_ = value;
				position = world;
			}
		}

		public Vector3 position {
			get { return parent_ == null ? localPosition : parent_.position + localPosition; }
			set { localPosition = parent_ == null ? value : value - parent_.position; }
		}

		public void Rotate(float x, float y, float z)
		{
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}
	}
}
