// Replacement for iTween, the tweening plug-in, which no package registry here serves. Written
// from how src/ calls it, not from the plug-in's source: Hash, MoveTo, ScaleTo, RotateTo and Stop,
// with the four ease curves and the ping-pong loop that the scenes use. Each tween is a component
// on its object, run by the engine's frames, so it stops with its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBack, easeOutBack }

	public enum LoopType { pingPong }

	private string type;
	private Hashtable args;
	private float elapsed;
	private bool begun;
	private Vector3 from, to;

	/// <summary>The pairs as a table whose keys are read whatever their case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "MoveTo", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "ScaleTo", args);

	/// <summary>To Euler angles in degrees, the shorter way round. src/ rotates in local space only.</summary>
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "RotateTo", args);

	/// <summary>Ends the object's running and waiting tweens of that type.</summary>
	public static void Stop(GameObject target, string type)
	{
		foreach (var tween in target.GetComponents<iTween>())
		{
			if (tween.type == type)
			{
				tween.End();
			}
		}
	}

	private static void Launch(GameObject target, string type, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
	}

	private float Get(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	private void End()
	{
		enabled = false;
		Destroy(this);
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0f), time = Get("time", 1f);
		if (elapsed < delay - 1e-4f)
		{
			return;
		}
		if (!begun)
		{
			Begin();
		}
		float t = time <= 0f ? 1f : (elapsed - delay) / time;
		if (args["looptype"] is LoopType.pingPong)
		{
			t %= 2f;
			Apply(Ease(t > 1f ? 2f - t : t));
		}
		else if (t >= 1f - 1e-4f)
		{
			Apply(1f);
			End();
		}
		else
		{
			Apply(Ease(t));
		}
	}

	/// <summary>Takes the start value now, after the delay, and ends any earlier tween of this type still running here.</summary>
	private void Begin()
	{
		foreach (var other in gameObject.GetComponents<iTween>())
		{
			if (other != this && other.type == type && other.begun)
			{
				other.End();
			}
		}
		begun = true;
		from = type == "ScaleTo" ? transform.localScale : type == "RotateTo" ? transform.localEulerAngles
			: args["islocal"] is true ? transform.localPosition : transform.position;
		to = args["scale"] is Vector3 scale ? scale : new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		if (type == "RotateTo")
		{
			to = from + new Vector3(Turn(from.x, to.x), Turn(from.y, to.y), Turn(from.z, to.z));
		}
	}

	private static float Turn(float from, float to) => ((to - from) % 360f + 540f) % 360f - 180f;

	private void Apply(float e)
	{
		var value = from + (to - from) * e;
		if (type == "ScaleTo")
		{
			transform.localScale = value;
		}
		else if (type == "RotateTo")
		{
			transform.localEulerAngles = value;
		}
		else if (args["islocal"] is true)
		{
			transform.localPosition = value;
		}
		else
		{
			transform.position = value;
		}
	}

	/// <summary>Each curve runs from 0 at the start to 1 at the end.</summary>
	private float Ease(float t)
	{
		const float back = 1.70158f;
		switch (args["easetype"])
		{
			case EaseType.spring:
				// Overshoots, swings back and settles.
				return 1f - (1f - t) * (1f - t) * (1f - t) * (float)Math.Cos(t * Math.PI * 3.0);
			case EaseType.easeInBack:
				// Pulls back first, then goes.
				return t * t * ((back + 1f) * t - back);
			case EaseType.easeOutBack:
				// Overshoots, then comes back.
				t -= 1f;
				return t * t * ((back + 1f) * t + back) + 1f;
			default:
				return t;
		}
	}
}
