// Stand-in for the iTween tweening plug-in (not iTween itself): MoveTo, ScaleTo and FadeTo with time,
// delay and easetype, run on scaled time by an iTween component that removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuint, easeInCubic, spring }

	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd trailing argument is dropped silently here; iTween logs an error and returns null
		// instead.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	Vector3 Current()
	{
		if (kind == "move") return transform.position;
		if (kind == "scale") return transform.localScale;
		GUITexture texture = GetComponent<GUITexture>();
		return new Vector3(texture ? texture.color.a : GetComponent<SpriteRenderer>().color.a, 0f, 0f);
	}

	void Apply(Vector3 value)
	{
		if (kind == "move") transform.position = value;
		else if (kind == "scale") transform.localScale = value;
		else if (GetComponent<GUITexture>())
		{
			GUITexture texture = GetComponent<GUITexture>();
			texture.color = new Color(texture.color.r, texture.color.g, texture.color.b, value.x);
		}
		else
		{
			SpriteRenderer sprite = GetComponent<SpriteRenderer>();
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, value.x);
		}
	}

	float Ease(float t)
	{
		// A missing easetype runs linear here, as does any name but the three listed; iTween
		// defaults to easeOutExpo and knows many more curves.
		string ease = args.ContainsKey("easetype") ? args["easetype"].ToString().ToLowerInvariant() : "linear";
		if (ease == "easeoutquint") return 1f - (float)Math.Pow(1f - t, 5);
		if (ease == "easeincubic") return t * t * t;
		if (ease == "spring") return 1f + (float)(Math.Exp(-6 * t) * Math.Sin(t * Math.PI * 2.5 - Math.PI / 2));
		return t;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0f);
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = Current();
			to = kind == "fade" ? new Vector3(Number("alpha", from.x), 0f, 0f) : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float time = Number("time", 1f);
		float t = time <= 0f ? 1f : Math.Min(1f, (elapsed - delay) / time);
		Apply(t >= 1f ? to : from + (to - from) * Ease(t));
		if (t >= 1f) Destroy(this);
	}
}
