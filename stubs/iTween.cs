// Stand-in for the iTween tweening library: not that library, only Hash, MoveTo, ScaleTo, RotateTo
// and Stop as the game's scripts call them. A tween is a script on the object that it moves and
// runs on the engine's frames: it waits "delay", then reaches x and y (z for RotateTo) in "time"
// seconds along a straight line (every ease type is linear here) and sends "oncomplete" to
// "oncompletetarget", the tweened object when none is given. Loops never complete. A tween that
// begins replaces the one of its kind running on the same object.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeLinear, easeOutElastic, easeInBounce, easeInOutCirc }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Dictionary<string, object> args;
	float delay;
	float time;
	float elapsed;
	bool running;
	Vector3 from;
	Vector3 to;

	/// <summary>Pairs of key and value; keys are case-blind.</summary>
	public static Dictionary<string, object> Hash(params object[] args)
	{
		Dictionary<string, object> hash = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[(string)args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Dictionary<string, object> args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Dictionary<string, object> args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Dictionary<string, object> args) { Launch(target, "rotate", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList()) Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Dictionary<string, object> args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0f);
		tween.time = tween.Number("time", 1f);
	}

	float Number(string key, float otherwise)
	{
		object value;
		return args.TryGetValue(key, out value) ? Convert.ToSingle(value) : otherwise;
	}

	object Arg(string key)
	{
		object value;
		args.TryGetValue(key, out value);
		return value;
	}

	Vector3 current
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			if (kind == "rotate") return transform.eulerAngles;
			return Equals(Arg("islocal"), true) ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else if (Equals(Arg("islocal"), true)) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
			running = true;
			foreach (iTween other in gameObject.components.OfType<iTween>().ToList())
			{
				if (other != this && other.running && other.kind == kind) Destroy(other);
			}
			from = current;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		elapsed += Time.deltaTime;
		float part = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
		current = new Vector3(from.x * (1f - part) + to.x * part, from.y * (1f - part) + to.y * part, from.z * (1f - part) + to.z * part);
		if (part < 1f) return;

		object loop = Arg("looptype");
		if (loop == null || (LoopType)loop == LoopType.none)
		{
			Destroy(this);
			string method = Arg("oncomplete") as string;
			GameObject target = (GameObject)Arg("oncompletetarget") ?? gameObject;
			if (!string.IsNullOrEmpty(method)) target.SendMessage(method);
			return;
		}
		elapsed = 0f;
		if ((LoopType)loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
	}
}
