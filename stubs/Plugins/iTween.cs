// Stand-in for iTween (the tweening plugin): MoveTo, ScaleTo, RotateTo, RotateFrom, FadeTo and PunchScale run as a component on the target in scaled game time, linear on every ease.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutSine, easeInBack, easeInOutExpo, easeOutElastic, easeInOutElastic, easeInOutBounce }
	enum Kind { Move, Scale, Rotate, RotateFrom, Fade, Punch }

	Kind kind;
	Hashtable args;
	float time = 1f, delay, elapsed, alpha;
	bool local, started, done;
	Vector3 from, to;
	List<Func<Color>> getColors = new List<Func<Color>>();
	List<Action<Color>> setColors = new List<Action<Color>>();
	List<float> startAlphas = new List<float>();

	// Keys are matched without case; values may be int, float or double.
	public static Hashtable Hash(params object[] args) {
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString()] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
	public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, Kind.RotateFrom, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, args); }

	static void Launch(GameObject target, Kind kind, Hashtable given) {
		Hashtable a = new Hashtable(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in given) a[e.Key.ToString()] = e.Value;
		// A new tween replaces the running one of the same kind on the object (both rotations are one kind);
		// one identical to a tween already running is dropped, as iTween does for calls made every Update.
		foreach (iTween old in target.GetComponents<iTween>())
			if (!old.done && (old.kind == kind || (old.IsRotation && (kind == Kind.Rotate || kind == Kind.RotateFrom)))) {
				if (old.elapsed >= old.delay && old.kind == kind && Same(old.args, a)) return;
				old.Cancel();
			}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind; t.args = a;
		if (a.Contains("time")) t.time = Num(a["time"]);
		if (a.Contains("delay")) t.delay = Num(a["delay"]);
		t.local = a.Contains("islocal") && Convert.ToBoolean(a["islocal"]);
		if (kind == Kind.RotateFrom) { t.Begin(); t.Apply(0f); }
		if (t.time <= 0f && t.delay <= 0f) t.Advance(0f); // time 0 with no delay is applied at once
	}

	static bool Same(Hashtable x, Hashtable y) {
		if (x.Count != y.Count) return false;
		foreach (DictionaryEntry e in y) if (!x.Contains(e.Key) || !Equals(x[e.Key], e.Value)) return false;
		return true;
	}

	static float Num(object v) { return Convert.ToSingle(v); }
	bool IsRotation { get { return kind == Kind.Rotate || kind == Kind.RotateFrom; } }

	void Update() { if (!done) Advance(Time.deltaTime); }

	void Advance(float dt) {
		elapsed += dt;
		if (elapsed < delay) return;
		if (!started) Begin();
		float p = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		Apply(p);
		if (p >= 1f) Finish();
	}

	// The value asked for: "x"/"y"/"z" override the axes of `current`, other axes keep it.
	Vector3 Asked(Vector3 current) {
		Vector3 v = current;
		if (args.Contains("x")) v.x = Num(args["x"]);
		if (args.Contains("y")) v.y = Num(args["y"]);
		if (args.Contains("z")) v.z = Num(args["z"]);
		return v;
	}

	void Begin() {
		started = true;
		Transform tr = transform;
		switch (kind) {
		case Kind.Move:
			from = local ? tr.localPosition : tr.position;
			to = Asked(from);
			break;
		case Kind.Scale:
			from = tr.localScale;
			to = Asked(from);
			break;
		case Kind.Rotate:
			from = local ? tr.localEulerAngles : tr.eulerAngles;
			to = Asked(from);
			break;
		case Kind.RotateFrom:
			to = local ? tr.localEulerAngles : tr.eulerAngles;
			from = Asked(to);
			break;
		case Kind.Punch:
			from = tr.localScale;
			to = Asked(Vector3.zero);
			break;
		case Kind.Fade:
			alpha = args.Contains("alpha") ? Num(args["alpha"]) : 0f;
			foreach (Transform t in GetComponentsInChildren<Transform>(true)) Collect(t.gameObject);
			foreach (Func<Color> get in getColors) startAlphas.Add(get().a);
			break;
		}
	}

	// Whichever colour the object has: GUITexture, GUIText, UI Image or Text, SpriteRenderer, else the Renderer's material.
	void Collect(GameObject go) {
		GUITexture gt = go.GetComponent<GUITexture>();
		if (gt != null) { getColors.Add(() => gt.color); setColors.Add(c => gt.color = c); }
		GUIText gx = go.GetComponent<GUIText>();
		if (gx != null) { getColors.Add(() => gx.color); setColors.Add(c => gx.color = c); }
		UnityEngine.UI.Image im = go.GetComponent<UnityEngine.UI.Image>();
		if (im != null) { getColors.Add(() => im.color); setColors.Add(c => im.color = c); }
		UnityEngine.UI.Text tx = go.GetComponent<UnityEngine.UI.Text>();
		if (tx != null) { getColors.Add(() => tx.color); setColors.Add(c => tx.color = c); }
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null) { getColors.Add(() => sr.color); setColors.Add(c => sr.color = c); return; }
		Renderer r = go.GetComponent<Renderer>();
		if (r != null && r.material != null) { getColors.Add(() => r.material.color); setColors.Add(c => r.material.color = c); }
	}

	static float Angle(float a, float b, float p) { float d = ((b - a) % 360f + 540f) % 360f - 180f; return a + d * p; }

	void Apply(float p) {
		Transform tr = transform;
		switch (kind) {
		case Kind.Move:
			Vector3 pos = p >= 1f ? to : from + (to - from) * p;
			if (local) tr.localPosition = pos; else tr.position = pos;
			break;
		case Kind.Scale:
			tr.localScale = p >= 1f ? to : from + (to - from) * p;
			break;
		case Kind.Rotate: case Kind.RotateFrom:
			Vector3 e = p >= 1f ? to : new Vector3(Angle(from.x, to.x, p), Angle(from.y, to.y, p), Angle(from.z, to.z, p));
			if (local) tr.localEulerAngles = e; else tr.eulerAngles = e;
			break;
		case Kind.Punch:
			// A decaying shake of `amount` around the original scale, back on it at the end.
			tr.localScale = p >= 1f ? from : from + to * (Mathf.Sin(p * Mathf.PI * 6f) * (1f - p));
			break;
		case Kind.Fade:
			for (int i = 0; i < setColors.Count; i++) {
				Color c = getColors[i]();
				c.a = p >= 1f ? alpha : startAlphas[i] + (alpha - startAlphas[i]) * p;
				setColors[i](c);
			}
			break;
		}
	}

	void Cancel() {
		if (kind == Kind.Punch && started) transform.localScale = from;
		done = true;
		Destroy(this);
	}

	void Finish() {
		done = true;
		Destroy(this);
		if (!args.Contains("oncomplete") || args["oncomplete"] == null) return;
		gameObject.SendMessage(args["oncomplete"].ToString());
	}
}
