/* Small replacement for the iTween tweening plug-in, written from the game's calls: each tween is a component
 * on its target that moves, scales or shakes it over "time" seconds (1 when not given) after "delay", linearly
 * whatever the ease type, then sends "oncomplete" to "oncompletetarget" (the target when not given). */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack }

	private string kind;
	private Hashtable args;
	private float elapsed;
	private bool begun;
	private int frames;
	private Vector3 from;
	private Quaternion fromRotation;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Add(target, "shake", args); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Add(target, "shakeRotation", args); }

	private static void Add(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	private float Get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0f);
		if (elapsed < delay) {
			return;
		}
		if (!begun) {
			begun = true;
			from = kind == "scale" ? transform.localScale : transform.position;
			fromRotation = transform.localRotation;
		}
		float t = Math.Min(1f, (elapsed - delay) / Get("time", 1f));
		float shake = (1f - t) * (frames++ % 2 == 0 ? 1f : -1f);
		switch (kind) {
		case "move":
			transform.position = from + (new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z)) - from) * t;
			break;
		case "scale":
			transform.localScale = from + ((Vector3)args["scale"] - from) * t;
			break;
		case "shake":
			transform.position = from + new Vector3(Get("x", 0f), Get("y", 0f), Get("z", 0f)) * shake;
			break;
		default:
			transform.localRotation = fromRotation * Quaternion.Euler(Get("x", 0f) * shake, Get("y", 0f) * shake, Get("z", 0f) * shake);
			break;
		}
		if (t >= 1f) {
			enabled = false;
			if (args.ContainsKey("oncomplete")) {
				GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				target.SendMessage((string)args["oncomplete"]);
			}
		}
	}
}
