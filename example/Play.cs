/* The start: does the part of Unity's player. It loads the scenes, runs frames and takes the player's input,
 * one command a line from standard input (see README.md), and prints what the player would see. */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Play
{
	/// <summary>
	/// Builds the main menu first, then runs one command per input line until end of input; any
	/// exception from a command, such as a missing word or a name that is not found, only prints
	/// its message, so the loop goes on with the next line.
	/// </summary>
	public static void Main()
	{
		Scenes.Setup();
		Console.WriteLine("level 0 " + Application.loadedLevelName);
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	/// Runs one command and the frames it needs.
	public static void Run(string line)
	{
		// Empty entries are dropped, so "load  4" gives the two words "load" and "4"; blank lines
		// and lines starting with # are skipped without being echoed.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word[0].StartsWith("#")) {
			return;
		}
		Console.WriteLine("> " + line);
		// By default a command is followed by one frame, so scripts see the input before
		// Engine.Frame clears its one-frame flags; commands that only set or print state use zero
		// frames.
		int frames = 1;
		bool loaded = false;
		switch (word[0]) {
		case "load":
			// A number loads by index and any other word by scene name, so "load 4" and "load
			// Level1" load the same level.
			if (int.TryParse(word[1], out int number)) {
				Application.LoadLevel(number);
			} else {
				Application.LoadLevel(word[1]);
			}
			break;
		case "pref":
			if (int.TryParse(word[2], out int value)) {
				PlayerPrefs.SetInt(word[1], value);
			} else {
				PlayerPrefs.SetString(word[1], word[2]);
			}
			frames = 0;
			break;
		case "platform":
			Application.platform = word[1] == "android" ? RuntimePlatform.Android
				: word[1] == "iphone" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.WindowsEditor;
			frames = 0;
			break;
		case "mouse":
			// Any word other than "up" holds the button; Engine.Mouse turns the change from the
			// previous state into the down or up edge.
			Engine.Mouse(float.Parse(word[2]), float.Parse(word[3]), word[1] != "up");
			break;
		case "touch":
			Engine.Touch((TouchPhase)Enum.Parse(typeof(TouchPhase), word[1], true), float.Parse(word[2]), float.Parse(word[3]));
			break;
		case "key":
			Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), word[1], true));
			break;
		case "frames":
			frames = int.Parse(word[1]);
			break;
		case "crash":
			// The car's part tagged "Collider" is the collider hit; the car, its parent, gets
			// OnCollisionEnter, then one frame, then OnCollisionExit, and that frame's level load
			// is kept in loaded.
			GameObject part = GameObject.FindGameObjectWithTag("Collider");
			Collision collision = new Collision { contacts = new[] { new ContactPoint {
				thisCollider = part.GetComponent<Collider>(), otherCollider = GameObject.Find(word[1]).GetComponent<Collider>() } } };
			part.transform.parent.SendMessage("OnCollisionEnter", collision);
			loaded = Engine.Frame();
			part.transform.parent.SendMessage("OnCollisionExit", collision);
			frames = 0;
			break;
		case "trigger":
			GameObject.Find(word[1]).SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Collider").GetComponent<Collider>());
			break;
		case "ui":
			if (GameObject.Find(word[1]).GetComponent<UnityEngine.UI.Button>().interactable) {
				// The clicked button's method name comes from Scenes.uiClicks; a name not listed
				// there makes First throw, which Main reports.
				GameObject.Find("CarSelection").SendMessage(Scenes.uiClicks.First(c => c[0] == word[1])[1]);
			} else {
				Console.WriteLine(word[1] + " is not interactable");
			}
			break;
		case "send":
			// An optional fourth word is sent as an int argument; without it the message goes with
			// null.
			GameObject.Find(word[1]).SendMessage(word[2], word.Length > 3 ? (object)int.Parse(word[3]) : null);
			break;
		case "show":
			// The rest of the line is joined back with spaces, so names such as "Main Camera"
			// work.
			Show(Engine.objects.First(o => o.name == string.Join(" ", word.Skip(1))));
			frames = 0;
			break;
		case "prefs":
			Console.WriteLine("level " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Time.timeScale);
			foreach (var pref in Engine.prefs) {
				Console.WriteLine("  " + pref.Key + " = " + pref.Value);
			}
			frames = 0;
			break;
		default:
			Console.WriteLine("unknown command: " + word[0]);
			frames = 0;
			break;
		}
		if (Engine.Frames(frames) | loaded) {
			// a level was loaded: its first frame starts its scripts
			Engine.Frame();
			Console.WriteLine("level " + Application.loadedLevel + " " + Application.loadedLevelName);
		}
	}

	/// The object: active or not, where it stands and where each camera shows it, and its components' public fields.
	private static void Show(GameObject o)
	{
		Console.WriteLine(o.name + (o.activeInHierarchy ? " active" : " inactive") + " at " + o.transform.position
			+ ", scale " + o.transform.localScale + ", rotation " + o.transform.localRotation);
		foreach (Camera camera in Camera.allCameras) {
			Console.WriteLine("  on screen of " + camera.name + ": " + (Vector2)camera.WorldToScreenPoint(o.transform.position));
		}
		foreach (Component part in Engine.Components(o).Skip(1)) {
			// Public instance and static fields, leaving out those declared on UnityEngine.Object
			// and Component.
			var fields = part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.Where(f => f.DeclaringType != typeof(UnityEngine.Object) && f.DeclaringType != typeof(Component))
				.Select(f => f.Name + "=" + Describe(f.GetValue(part)));
			Console.WriteLine("  " + part.GetType().Name + ": " + string.Join(", ", fields));
		}
	}

	private static string Describe(object value)
	{
		// Components and assets print as their name, arrays as their length such as "[4]",
		// anything else by ToString; null gives an empty string.
		return value is Component part ? part.name : value is UnityEngine.Object asset ? asset.name
			: value is Array list ? "[" + list.Length + "]" : value + "";
	}
}
