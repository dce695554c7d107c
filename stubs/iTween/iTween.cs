// Stand-in for iTween, written from the scripts' calls (not iTween's code). A tween is a component on its target
// that brings the position, rotation or scale to the value asked for, in a straight line over `time` seconds of
// game time. A new tween of the same kind on the same object replaces the old one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		spring,
	}

	string kind;
	Vector3 from, to;
	Quaternion fromRotation, toRotation;
	float duration, elapsed;
	bool stopped;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		iTween tween = Begin(target, "move", time);
		tween.from = target.transform.position;
		tween.to = position;
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		iTween tween = Begin(target, "rotate", time);
		tween.fromRotation = target.transform.localRotation;
		tween.toRotation = Quaternion.Euler(rotation.x, rotation.y, rotation.z);
	}

	// Takes "time" and either "scale" or "x" and "y".
	public static void ScaleTo(GameObject target, Hashtable args) {
		iTween tween = Begin(target, "scale", Convert.ToSingle(args["time"]));
		Vector3 scale = target.transform.localScale;
		tween.from = scale;
		tween.to = args.ContainsKey("scale") ? (Vector3)args["scale"] : new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), scale.z);
	}

	static iTween Begin(GameObject target, string kind, float time) {
		foreach (Component c in target.components.ToArray()) {
			iTween old = c as iTween;
			if (old != null && old.kind == kind) {
				old.stopped = true;
				Destroy(old);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.duration = time;
		return tween;
	}

	void Update() {
		if (stopped) {
			return;
		}
		elapsed += Engine.frameTime * Time.timeScale;
		float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
		if (kind == "move") {
			transform.position = from + (to - from) * t;
		} else if (kind == "scale") {
			transform.localScale = from + (to - from) * t;
		} else {
			transform.localRotation = Blend(fromRotation, toRotation, t);
		}
		if (t >= 1) {
			stopped = true;
			Destroy(this);
		}
	}

	static Quaternion Blend(Quaternion a, Quaternion b, float t) {
		float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
		Quaternion q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
		float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
		return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
	}
}
