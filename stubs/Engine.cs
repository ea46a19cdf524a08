/* The host-facing part of the engine stand-in: what Unity's player does around the game's scripts.
 * It builds levels through the host's scene builder, steps frames and takes the host's input. */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// Seconds of game time one frame advances, times Time.timeScale.
		public const float step = 0.02f;

		/// Scene names by level number, for Application.LoadLevel(name).
		public static string[] scenes = new string[0];

		/// Places the objects of a level.
		public static Action<int> sceneBuilder;

		internal static int pendingLevel = -1;

		public static IDictionary<string, object> prefs { get { return PlayerPrefs.values; } }

		/// Every object of the scene, active or not.
		public static List<GameObject> objects { get { return GameObject.scene; } }

		public static List<Component> Components(GameObject gameObject)
		{
			return gameObject.components;
		}

		/// Back to a new player: no objects, no prefs, no input, normal time, editor platform.
		public static void Reset()
		{
			GameObject.scene.Clear();
			PlayerPrefs.values.Clear();
			Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
			Input.touches.Clear();
			Input.keysDown.Clear();
			Time.timeScale = 1f;
			Application.platform = RuntimePlatform.WindowsEditor;
			pendingLevel = -1;
		}

		/// Replaces the scene's objects with the level's.
		public static void Load(int level)
		{
			GameObject.scene.Clear();
			Application.loadedLevel = level;
			Application.loadedLevelName = scenes[level];
			Time.timeSinceLevelLoad = 0;
			sceneBuilder(level);
		}

		/// One frame: Start, FixedUpdate, Update, LateUpdate, OnGUI; then time, one-frame input and a pending level.
		/// True when it ended with a level loaded.
		public static bool Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			foreach (string phase in new[] { "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" }) {
				List<MonoBehaviour> scripts = GameObject.scene.Where(o => o.activeInHierarchy)
					.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
				foreach (MonoBehaviour script in scripts) {
					script.Run(phase);
				}
			}
			Time.timeSinceLevelLoad += Time.deltaTime;
			Input.mouseDown = Input.mouseUp = false;
			Input.keysDown.Clear();
			Input.touches = Input.touches.Where(t => t.phase != TouchPhase.Ended)
				.Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToList();
			int level = pendingLevel;
			pendingLevel = -1;
			if (level >= 0) {
				Load(level);
			}
			return level >= 0;
		}

		/// True when a level was loaded on the way.
		public static bool Frames(int count)
		{
			bool loaded = false;
			for (int i = 0; i < count; i++) {
				loaded |= Frame();
			}
			return loaded;
		}

		/// The pointer at screen pixels (origin bottom left), with the left button held or not.
		public static void Mouse(float x, float y, bool held)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = held && !Input.mouseHeld;
			Input.mouseUp = !held && Input.mouseHeld;
			Input.mouseHeld = held;
		}

		/// A finger at screen pixels: Began adds one, Moved and Ended act on the first.
		public static void Touch(TouchPhase phase, float x, float y)
		{
			Touch touch = new Touch { position = new Vector2(x, y), phase = phase };
			if (phase == TouchPhase.Began || Input.touches.Count == 0) {
				Input.touches.Add(touch);
			} else {
				Input.touches[0] = touch;
			}
		}

		public static void Key(KeyCode key)
		{
			Input.keysDown.Add(key);
		}
	}
}
