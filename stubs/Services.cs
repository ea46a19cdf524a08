/* Stand-in for Unity's static services (Time, Application, Screen, Input, PlayerPrefs, Resources, Debug,
 * Handheld, GUI, Physics): only what the game's scripts use. The host (Engine) sets time, input and the level. */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's static services as plain fields that the host sets each frame, keeps prefs
	/// only in memory and builds a blank asset for every load. Unlike Unity, only the left mouse
	/// button exists, a GUI button fires on the press rather than on the release, and Raycast
	/// ignores the ray's direction.
	/// </summary>
	public static class Time
	{
		public static float deltaTime;
		public static float timeSinceLevelLoad;
		public static float timeScale = 1f;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

		/// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = Array.IndexOf(Engine.scenes, name);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static List<Touch> touches = new List<Touch>();
		internal static List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	/// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) ? (string)value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void Save() { }
	}

	/// No art ships: every load gives a blank placeholder of the asked type, named after its path.
	public static class Resources
	{
		internal static bool constructing;

		public static Object Load(string path, Type type)
		{
			if (constructing) {
				throw new InvalidOperationException("Resources.Load is not allowed in a MonoBehaviour constructor: call it in Awake or Start");
			}
			// Unity gives null for a path with no asset; this never does.
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = path;
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Handheld
	{
		public static int vibrations;

		public static void Vibrate() { vibrations++; }
	}

	/// Immediate-mode GUI: a button is clicked in the frame the left button goes down inside it; nothing is drawn.
	public static class GUI
	{
		public static bool enabled = true;
		public static GUISkin skin;
		public static int depth;

		public static bool Button(Rect position, string text)
		{
			return enabled && Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	/// No simulation: rays along +z, as every camera here looks, against the boxes of active colliders
	/// (centre at the position, size the scale).
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in GameObject.scene.Where(o => o.activeInHierarchy && o.GetComponent<Collider>())) {
				Vector3 centre = o.transform.position, size = o.transform.localScale;
				float distance = centre.z - size.z / 2 - ray.origin.z;
				if (Math.Abs(ray.origin.x - centre.x) <= size.x / 2 && Math.Abs(ray.origin.y - centre.y) <= size.y / 2
					&& distance + size.z >= 0 && distance < nearest) {
					nearest = distance;
					hitInfo.collider = o.GetComponent<Collider>();
				}
			}
			return hitInfo.collider != null;
		}
	}
}
