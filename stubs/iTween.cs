// Stand-in for the iTween tweening library: only Hash, FadeTo and FadeFrom. The object's renderer
// alpha goes to (FadeTo) or comes back from (FadeFrom) the value "a" over "time" seconds after "delay".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float from, to, time, delay, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void FadeTo(GameObject target, Hashtable args) { Fade(target, args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Fade(target, args, true); }

	static void Fade(GameObject target, Hashtable args, bool back)
	{
		iTween tween = target.AddComponent<iTween>();
		float alpha = target.renderer.material.color.a, a = System.Convert.ToSingle(args["a"]);
		tween.from = back ? a : alpha;
		tween.to = back ? alpha : a;
		tween.time = System.Convert.ToSingle(args["time"]);
		tween.delay = System.Convert.ToSingle(args["delay"]);
		tween.Apply(0);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= delay) Apply(time > 0 ? (elapsed - delay) / time : 1);
	}

	void Apply(float t)
	{
		Material m = gameObject.renderer.material;
		m.color = new Color(m.color.r, m.color.g, m.color.b, from + (to - from) * Mathf.Clamp01(t));
	}
}
