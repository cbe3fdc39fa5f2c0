// Replacement for the iTween tween library, which no registry serves: MoveTo, ScaleTo, RotateBy, Stop
// and Hash as src/ calls them, written from those calls and advanced by the engine stand-in's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {

	public enum EaseType { linear, spring, easeOutBounce, easeOutBack, easeInBack }

	public enum LoopType { loop, pingPong }

	static readonly List<iTween> tweens = new List<iTween> ();

	readonly GameObject target;
	readonly string type;
	readonly Hashtable args;
	readonly int delayFrames, frames;
	int step;
	bool running, backward;
	Vector3 from, to;

	iTween (GameObject target, string type, Hashtable args) {
		this.target = target;
		this.type = type;
		this.args = args;
		delayFrames = Engine.Frames (Number ("delay", 0));
		float time = args.ContainsKey ("speed") ? Math.Abs (Number ("z", 0)) / Number ("speed", 1) : Number ("time", 1);
		frames = Math.Max (1, Engine.Frames (time));
	}

	/// <summary>The argument table: name, value, name, value...; names are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Add (new iTween (target, "MoveTo", args));
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Add (new iTween (target, "ScaleTo", args));
	}

	public static void RotateBy (GameObject target, Hashtable args) {
		Add (new iTween (target, "RotateBy", args));
	}

	public static void Stop (GameObject target) {
		tweens.RemoveAll (t => t.target == target);
	}

	public static void Stop (GameObject target, string type) {
		tweens.RemoveAll (t => t.target == target && t.type == type);
	}

	/// <summary>A new tween replaces the object's tween of the same kind.</summary>
	static void Add (iTween tween) {
		Stop (tween.target, tween.type);
		tweens.Add (tween);
	}

	internal static void Advance () {
		foreach (iTween tween in tweens.ToArray ()) {
			if (tween.target.destroyed) {
				tweens.Remove (tween);
			} else if (tweens.Contains (tween)) {
				tween.Step ();
			}
		}
	}

	/// <summary>Starts after its delay from the values the object has then, and ends exactly on its target.</summary>
	void Step () {
		if (++step <= delayFrames) {
			return;
		}
		if (!running) {
			running = true;
			from = Value ();
			to = Target ();
		}
		float progress = Math.Min (1f, (step - delayFrames) / (float)frames);
		float eased = progress == 1 ? 1 : Ease (progress);
		Vector3 start = backward ? to : from, end = backward ? from : to;
		Apply (new Vector3 (start.x + (end.x - start.x) * eased, start.y + (end.y - start.y) * eased, start.z + (end.z - start.z) * eased));
		if (progress < 1) {
			return;
		}
		if (args.ContainsKey ("looptype")) {
			step = delayFrames;
			backward = (LoopType)args ["looptype"] == LoopType.pingPong && !backward;
			return;
		}
		tweens.Remove (this);
		if (args.ContainsKey ("oncomplete")) {
			(args ["oncompletetarget"] as GameObject ?? target).SendMessage ((string)args ["oncomplete"]);
		}
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	bool Local () {
		return args.ContainsKey ("islocal") && (bool)args ["islocal"];
	}

	Vector3 Value () {
		Transform t = target.transform;
		return type == "ScaleTo" ? t.localScale : type == "RotateBy" ? t.localEulerAngles : Local () ? t.localPosition : t.position;
	}

	/// <summary>An axis not given keeps its value; RotateBy turns by z degrees.</summary>
	Vector3 Target () {
		if (type == "RotateBy") {
			return new Vector3 (from.x, from.y, from.z + Number ("z", 0));
		}
		if (args.ContainsKey ("scale")) {
			return (Vector3)args ["scale"];
		}
		return new Vector3 (Number ("x", from.x), Number ("y", from.y), from.z);
	}

	void Apply (Vector3 value) {
		Transform t = target.transform;
		if (type == "ScaleTo") {
			t.localScale = value;
		} else if (type == "RotateBy") {
			t.localEulerAngles = value;
		} else if (Local ()) {
			t.localPosition = value;
		} else {
			t.position = value;
		}
	}

	float Ease (float p) {
		const float back = 1.70158f;
		switch (args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.linear) {
		case EaseType.spring:
			// Overshoots, swings back and settles.
			return 1 - (float)(Math.Cos (p * Math.PI * 2.5) * Math.Pow (1 - p, 3));
		case EaseType.easeOutBounce:
			if (p < 1 / 2.75f) {
				return 7.5625f * p * p;
			}
			if (p < 2 / 2.75f) {
				p -= 1.5f / 2.75f;
				return 7.5625f * p * p + 0.75f;
			}
			if (p < 2.5f / 2.75f) {
				p -= 2.25f / 2.75f;
				return 7.5625f * p * p + 0.9375f;
			}
			p -= 2.625f / 2.75f;
			return 7.5625f * p * p + 0.984375f;
		case EaseType.easeOutBack:
			p -= 1;
			return 1 + (back + 1) * p * p * p + back * p * p;
		case EaseType.easeInBack:
			return (back + 1) * p * p * p - back * p * p;
		}
		return p;
	}
}
