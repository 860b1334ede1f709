// Small working replacement of the iTween tween library, which no registry serves: MoveTo, FadeTo,
// FadeFrom and PunchScale really move, fade and scale over the frames' time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { pingPong }

	Hashtable args;
	string type;
	float elapsed;
	bool begun, backwards;
	Vector3 from, to;

	// Keys come in either case, values as int, float or double.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade"); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punch"); }

	// Sets the alpha at once, then fades back to the alpha that the object had.
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		float alpha = target.guiTexture.color.a;
		target.guiTexture.color.a = Get(args, "a", alpha);
		args["a"] = alpha;
		Launch(target, args, "fade");
	}

	static void Launch(GameObject target, Hashtable args, string type)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.type = type;
	}

	static float Get(Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get(args, "delay", 0);
		if (elapsed < delay) return;
		if (!begun) Begin();
		// A millisecond's slack, as the engine's timers have, for the frames' rounding.
		float t = Math.Min((elapsed - delay + Engine.Slack) / Get(args, "time", 1), 1);
		Apply(backwards ? 1 - t : t);
		if (t < 1) return;
		if (args.Contains("looptype"))
		{
			elapsed = delay;
			backwards = !backwards;
			return;
		}
		gameObject.components.Remove(this);
		if (args["oncomplete"] is string done)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(done);
	}

	// The start is taken when the delay is over.
	void Begin()
	{
		begun = true;
		if (type == "fade")
		{
			from.x = guiTexture.color.a;
			to.x = Get(args, "a", from.x);
		}
		else if (type == "punch")
		{
			from = transform.localScale;
			to = new Vector3(Get(args, "x", 0), Get(args, "y", 0), Get(args, "z", 0));
		}
		else
		{
			from = args["islocal"] is true ? transform.localPosition : transform.position;
			to = new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z));
		}
	}

	void Apply(float t)
	{
		if (type == "punch")
		{
			// A shake that dies away to the scale it started from.
			transform.localScale = from + to * (MathF.Sin(t * MathF.PI * 6) * (1 - t));
			return;
		}
		Vector3 now = from + (to - from) * Ease(t);
		if (type == "fade") guiTexture.color.a = now.x;
		else if (args["islocal"] is true) transform.localPosition = now;
		else transform.position = now;
	}

	float Ease(float t)
	{
		switch (args["easetype"] as string)
		{
			case "linear": return t;
			case "easeInQuint": return t * t * t * t * t;
			default: return t == 1 ? 1 : 1 - MathF.Pow(2, -10 * t); // easeOutExpo
		}
	}
}
