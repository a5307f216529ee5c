// Stand-in for the iTween library: tweens of a value, a position or Euler angles, each a component on its target.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// One running tween, advanced each Update and removed when done; the static methods start them.
/// </summary>
public class iTween : MonoBehaviour
{
	private string type;
	private Hashtable args;
	private Vector3 from;
	private Vector3 to;
	private Action<Vector3> apply;
	private int frames;

	/// <summary>
	/// Key, value, key, value...; keys in any case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// From "from" to "to", sending "onupdate" the value each frame and "oncomplete" at the end.
	/// </summary>
	public static void ValueTo (GameObject target, Hashtable args)
	{
		Tween (target, "value", args, new Vector3 (Convert.ToSingle (args["from"]), 0), new Vector3 (Convert.ToSingle (args["to"]), 0), v =>
		{
			if (args["onupdate"] != null)
			{
				target.SendMessage ((string)args["onupdate"], v.x);
			}
		});
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		Tween (target, "move", args, p, To (args, p), v => target.transform.position = v);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Vector3 r = target.transform.rotation.eulerAngles;
		Tween (target, "rotate", args, r, To (args, r), v => target.transform.rotation = Quaternion.Euler (v));
	}

	private static Vector3 To (Hashtable args, Vector3 v)
	{
		float Get (string key, float value)
		{
			return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : value;
		}
		return new Vector3 (Get ("x", v.x), Get ("y", v.y), Get ("z", v.z));
	}

	/// <summary>
	/// Ends the target's tweens of that type ("value", "move" or "rotate") where they stand.
	/// </summary>
	public static void Stop (GameObject target, string type)
	{
		foreach (iTween tween in target.components.OfType<iTween> ())
		{
			if (tween.type == type)
			{
				Destroy (tween);
			}
		}
	}

	private static void Tween (GameObject target, string type, Hashtable args, Vector3 from, Vector3 to, Action<Vector3> apply)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.type = type;
		tween.args = args;
		tween.from = from;
		tween.to = to;
		tween.apply = apply;
	}

	private void Update ()
	{
		float k = ++frames * Time.deltaTime / Convert.ToSingle (args["time"]);
		if (k > 0.9999f)
		{
			k = 1;
		}
		float e = (args["easetype"] as string) switch
		{
			"easeInOutSine" => (1 - MathF.Cos (MathF.PI * k)) / 2,
			"easeInOutExpo" => k < 0.5f ? MathF.Pow (2, 20 * k - 10) / 2 : (2 - MathF.Pow (2, 10 - 20 * k)) / 2,
			_ => k
		};
		apply (k == 1 ? to : new Vector3 (from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e));
		if (k < 1)
		{
			return;
		}
		Destroy (this);
		if (args["oncomplete"] != null)
		{
			gameObject.SendMessage ((string)args["oncomplete"]);
		}
	}
}
