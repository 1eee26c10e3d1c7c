// Stand-in for the iTween tween plug-in: the calls the game makes, as real tweens over game time
// with linear easing. Each tween is an iTween component on its target that removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCubic, easeOutSine, easeInOutSine, easeOutElastic, easeInOutElastic }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, PunchScale, PunchRotation }

	Kind kind;
	Vector3 from, to, punch;
	Quaternion rest;
	float duration, elapsed;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) =>
		Begin(target, args, Kind.Move, target.transform.position, Pick(args, target.transform.position));

	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.position;
		target.transform.position = Pick(args, end);
		Begin(target, args, Kind.Move, target.transform.position, end);
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.localScale;
		target.transform.localScale = Pick(args, end);
		Begin(target, args, Kind.Scale, target.transform.localScale, end);
	}

	public static void PunchScale(GameObject target, Hashtable args) =>
		Begin(target, args, Kind.PunchScale, target.transform.localScale, target.transform.localScale).punch = Pick(args, Vector3.zero);

	public static void PunchRotation(GameObject target, Hashtable args) =>
		Begin(target, args, Kind.PunchRotation, Vector3.zero, Vector3.zero).punch = Pick(args, Vector3.zero);

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	static Vector3 Pick(Hashtable args, Vector3 v) =>
		new Vector3(Get(args, "x", v.x), Get(args, "y", v.y), Get(args, "z", v.z));

	static float Get(Hashtable args, string key, float fallback) =>
		args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	/// <summary>
	/// Only time and looptype are read from the hash. Keys that the iTween plug-in honours, such as
	/// easetype, delay and oncomplete, are ignored in this stub, so every tween starts at once and
	/// moves linearly.
	/// </summary>
	static iTween Begin(GameObject target, Hashtable args, Kind kind, Vector3 from, Vector3 to)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.rest = target.transform.localRotation;
		tween.duration = Get(args, "time", 1);
		tween.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		// A punch swings about the rest value and dies away, ending where it began.
		float swing = (float)Math.Sin(t * Math.PI * 4) * (1 - t);
		switch (kind)
		{
			case Kind.Move: transform.position = Vector3.Lerp(from, to, t); break;
			case Kind.Scale: transform.localScale = Vector3.Lerp(from, to, t); break;
			case Kind.PunchScale: transform.localScale = from + punch * swing; break;
			case Kind.PunchRotation: transform.localRotation = rest * Quaternion.Euler(punch * swing); break;
		}
		if (t < 1) return;
		if (loop == LoopType.none) { Destroy(this); return; }
		elapsed = 0;
		if (loop == LoopType.pingPong && (kind == Kind.Move || kind == Kind.Scale)) { Vector3 f = from; from = to; to = f; }
	}
}
