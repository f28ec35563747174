/*
 * Replacement for the iTween tweening library, which no registry serves, written from its callers'
 * comments: MoveTo, ScaleTo, RotateTo and RotateBy with "time" or "speed", linear and easeOutBounce
 * easing, endless loops, Pause and Resume, and "oncomplete". Each tween is a component on the
 * object it moves, so it advances once a frame while that object is active and ends with it.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce }
	public enum LoopType { none, loop }

	Hashtable args;
	int kind;
	bool by, paused;
	readonly bool[] named = new bool[3];
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	/// <summary>Moves the world position; only the axes named move.</summary>
	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, 0, false); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, 1, false); }
	/// <summary>Turns to the angles given, in degrees.</summary>
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, 2, false); }
	/// <summary>Turns by the degrees given; a loop keeps turning by them each cycle.</summary>
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, args, 2, true); }

	/// <summary>Holds every tween of the object where it is.</summary>
	public static void Pause (GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween> ()) tween.paused = true;
	}

	public static void Resume (GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween> ()) tween.paused = false;
	}

	static void Launch (GameObject target, Hashtable args, int kind, bool by) {
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.kind = kind;
		tween.by = by;
		tween.from = tween.to = tween.Value;
		string[] axes = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey (axes [i])) {
				tween.named [i] = true;
				tween.to [i] = (by ? tween.from [i] : 0f) + Number (args [axes [i]]);
			}
		Vector3 distance = tween.to - tween.from;
		tween.time = args.ContainsKey ("speed")
			? (float)Math.Sqrt (distance.x * distance.x + distance.y * distance.y + distance.z * distance.z) / Number (args ["speed"])
			: Number (args ["time"]);
	}

	static float Number (object value) { return Convert.ToSingle (value); }

	Vector3 Value {
		get { return kind == 0 ? transform.position : kind == 1 ? transform.localScale : transform.eulerAngles; }
		set {
			if (kind == 0) transform.position = value;
			else if (kind == 1) transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	void Update () {
		if (paused) return;
		elapsed += Time.deltaTime;
		bool done = elapsed + 0.0001f >= time;
		float t = done ? 1f : Ease (elapsed / time);
		Set (i => from [i] + (to [i] - from [i]) * t);
		if (!done) return;
		if (Equals (args ["looptype"], LoopType.loop)) {
			elapsed = 0f;
			if (by) {
				Vector3 step = to - from;
				from = to;
				to = to + step;
			} else {
				Set (i => from [i]);
			}
			return;
		}
		Destroy (this);
		if (args.ContainsKey ("oncomplete"))
			((GameObject)(args ["oncompletetarget"] ?? gameObject)).SendMessage ((string)args ["oncomplete"]);
	}

	void Set (Func<int, float> axis) {
		Vector3 value = Value;
		for (int i = 0; i < 3; i++)
			if (named [i]) value [i] = axis (i);
		Value = value;
	}

	float Ease (float t) {
		if (!Equals (args ["easetype"], EaseType.easeOutBounce)) return t;
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
