// Stand-in for iTween, the animation library (global namespace, as in a Unity project): MoveTo along a
// path and FadeTo run over their time in the frame loop and then call oncomplete; Hash and StopByName.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutCubic }
	public enum LoopType { none, loop, pingPong }

	string tweenName;
	Vector3[] path;
	float fadeFrom, fadeTo;
	bool fade;
	float time = 1f, delay, elapsed;
	LoopType loop;
	string oncomplete;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static object Arg(Hashtable args, string key)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals(e.Key as string, key, StringComparison.OrdinalIgnoreCase)) return e.Value;
		return null;
	}

	static iTween Launch(GameObject target, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.tweenName = Arg(args, "name") as string;
		t.time = Convert.ToSingle(Arg(args, "time") ?? 1f);
		t.delay = Convert.ToSingle(Arg(args, "delay") ?? 0f);
		t.loop = (LoopType)(Arg(args, "looptype") ?? LoopType.none);
		t.oncomplete = Arg(args, "oncomplete") as string;
		return t;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween t = Launch(target, args);
		t.path = Arg(args, "path") as Vector3[] ?? new[] { target.transform.position, (Vector3)(Arg(args, "position") ?? target.transform.position) };
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		iTween t = Launch(target, args);
		t.fade = true;
		t.fadeFrom = target.renderer != null ? target.renderer.material.color.a : 1f;
		t.fadeTo = Convert.ToSingle(Arg(args, "alpha") ?? Arg(args, "amount") ?? 0f);
	}

	public static void StopByName(string name)
	{
		foreach (GameObject go in Engine.Objects)
			foreach (Component c in go.components.ToArray())
				if (c is iTween && ((iTween)c).tweenName == name) Destroy(c);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		// Progress is linear and any easetype argument is ignored, unlike iTween, which eases it.
		float f = time > 0 ? (elapsed - delay) / time : 1f;
		bool done = f >= 1f && loop == LoopType.none;
		if (loop == LoopType.loop) f -= (float)Math.Floor(f);
		else if (loop == LoopType.pingPong) { f %= 2f; if (f > 1f) f = 2f - f; }
		else if (f > 1f) f = 1f;
		Apply(f);
		if (!done) return;
		Destroy(this);
		if (!string.IsNullOrEmpty(oncomplete)) gameObject.SendMessage(oncomplete);
	}

	void Apply(float f)
	{
		if (fade)
		{
			if (renderer == null) return;
			Color c = renderer.material.color;
			c.a = fadeFrom + (fadeTo - fadeFrom) * f;
			renderer.material.color = c;
			return;
		}
		// Path points are joined by straight segments, unlike iTween, which curves through them.
		float along = f * (path.Length - 1);
		int i = Math.Min((int)along, path.Length - 2);
		transform.position = i < 0 ? path[0] : path[i] + (path[i + 1] - path[i]) * (along - i);
	}
}
