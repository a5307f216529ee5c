// Stand-in for Unity's player loop: runs frames, shows the scene as text and resets it (for the player and the tests).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine;

/// <summary>
/// The scene's objects and one frame's work: Starts, FixedUpdate, collisions, Update, then destroys.
/// </summary>
public static class Engine
{
	internal static List<GameObject> roots = new List<GameObject> ();
	internal static List<Component> all = new List<Component> ();
	internal static List<Object> doomed = new List<Object> ();
	private static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

	/// <summary>
	/// Runs one frame; components added during it start running the next one.
	/// </summary>
	public static void Step ()
	{
		MonoBehaviour[] s = all.OfType<MonoBehaviour> ().ToArray ();
		foreach (MonoBehaviour b in s)
		{
			if (!b.started && b.gameObject.activeInHierarchy)
			{
				b.started = true;
				b.Send ("Start");
			}
		}
		Run (s, "FixedUpdate");
		Collide ();
		Run (s, "Update");
		while (doomed.Count > 0)
		{
			Object o = doomed[0];
			doomed.RemoveAt (0);
			Kill (o);
		}
		Input.previous = Input.held;
		Input.inputString = "";
	}

	/// <summary>
	/// One line an active object, children a tab in: name, " (x, y)" unless both are 0, " \"text\"",
	/// " [sprite]", " ♪clip" for each playing AudioSource; lines joined by "\n", none at the end.
	/// </summary>
	public static string Show ()
	{
		List<string> lines = new List<string> ();
		foreach (GameObject g in roots)
		{
			Show (lines, g, "");
		}
		return string.Join ("\n", lines);
	}

	/// <summary>
	/// Drops every object, all pending work, input and collisions, and reseeds Random.
	/// </summary>
	public static void Reset ()
	{
		roots.Clear ();
		all.Clear ();
		doomed.Clear ();
		touching.Clear ();
		Input.Hold ();
		Input.previous = Input.held;
		Input.inputString = "";
		Random.generator = new System.Random (1);
	}

	private static void Run (MonoBehaviour[] s, string message)
	{
		foreach (MonoBehaviour b in s)
		{
			if (b.started && b.gameObject.activeInHierarchy)
			{
				b.Send (message);
			}
		}
	}

	private static void Collide ()
	{
		List<BoxCollider2D> boxes = all.OfType<BoxCollider2D> ().Where (b => b.gameObject.activeInHierarchy).ToList ();
		HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
		List<(BoxCollider2D, BoxCollider2D, string)> calls = new List<(BoxCollider2D, BoxCollider2D, string)> ();
		foreach (BoxCollider2D a in boxes)
		{
			foreach (BoxCollider2D b in boxes)
			{
				Vector3 p = a.transform.position;
				Vector3 q = b.transform.position;
				if (a.gameObject != b.gameObject && Math.Abs (p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs (p.y - q.y) * 2 < a.size.y + b.size.y)
				{
					now.Add ((a, b));
					calls.Add ((a, b, touching.Contains ((a, b)) ? "OnCollisionStay2D" : "OnCollisionEnter2D"));
				}
			}
		}
		foreach ((BoxCollider2D a, BoxCollider2D b) in touching)
		{
			if (!now.Contains ((a, b)) && boxes.Contains (a))
			{
				calls.Add ((a, b, "OnCollisionExit2D"));
			}
		}
		touching = now;
		foreach ((BoxCollider2D a, BoxCollider2D b, string m) in calls)
		{
			a.SendMessage (m, new Collision2D (b.gameObject));
		}
	}

	private static void Kill (Object o)
	{
		if (o.dead)
		{
			return;
		}
		if (o is GameObject g)
		{
			List<GameObject> tree = g.Tree ();
			foreach (GameObject x in tree)
			{
				foreach (Component c in x.components.ToArray ())
				{
					Kill (c);
				}
			}
			tree.ForEach (x => x.dead = true);
			if (g.transform.parent == null)
			{
				roots.Remove (g);
			}
			else
			{
				g.transform.parent.children.Remove (g.transform);
			}
			return;
		}
		Component k = (Component)o;
		if (k is MonoBehaviour b)
		{
			if (b.gameObject.activeInHierarchy)
			{
				b.Send ("OnDisable");
			}
			b.Send ("OnDestroy");
		}
		k.dead = true;
		k.gameObject.components.Remove (k);
		all.Remove (k);
	}

	private static void Show (List<string> lines, GameObject g, string indent)
	{
		if (!g.activeSelf)
		{
			return;
		}
		StringBuilder s = new StringBuilder (indent + g.name);
		Vector3 p = g.transform.localPosition;
		if (p.x != 0 || p.y != 0)
		{
			s.Append ($" ({F (p.x)}, {F (p.y)})");
		}
		Text t = g.GetComponent<Text> ();
		if (t != null && !string.IsNullOrEmpty (t.text))
		{
			s.Append ($" \"{t.text}\"");
		}
		Sprite sprite = g.GetComponent<SpriteRenderer> ()?.sprite ?? g.GetComponent<Image> ()?.sprite;
		if (sprite != null)
		{
			s.Append ($" [{sprite.name}]");
		}
		foreach (AudioSource a in g.components.OfType<AudioSource> ())
		{
			if (a.isPlaying)
			{
				s.Append (" ♪" + a.clip.name);
			}
		}
		lines.Add (s.ToString ());
		foreach (Transform c in g.transform.children)
		{
			Show (lines, c.gameObject, indent + "\t");
		}
	}

	private static string F (float v)
	{
		return v.ToString ("0.##", CultureInfo.InvariantCulture);
	}
}
