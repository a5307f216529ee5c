// Stand-in for Unity's GameObject: components, activity and a place in the scene tree.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// An object of the scene, or of a prefab template (outside the scene: never run, found or shown).
/// </summary>
public class GameObject : Object
{
	internal List<Component> components = new List<Component> ();
	private bool scene;

	public GameObject (string name) : this (name, null, false, true)
	{
	}

	internal GameObject (string name, Transform parent, bool rect, bool scene)
	{
		this.name = name;
		this.scene = scene;
		transform = rect ? new RectTransform () : new Transform ();
		Add (transform);
		if (parent != null)
		{
			transform.SetParent (parent);
		}
		else if (scene)
		{
			Engine.roots.Add (this);
		}
	}

	public Transform transform { get; private set; }

	public GameObject gameObject
	{
		get
		{
			return this;
		}
	}

	public bool activeSelf { get; private set; } = true;

	public bool activeInHierarchy
	{
		get
		{
			return activeSelf && (transform.parent == null ? scene : transform.parent.gameObject.activeInHierarchy);
		}
	}

	/// <summary>
	/// Attaches the component, then runs its Awake and (when active in hierarchy) its OnEnable.
	/// </summary>
	public T AddComponent<T> () where T : Component
	{
		return (T)Add (System.Activator.CreateInstance<T> ());
	}

	public T GetComponent<T> ()
	{
		return components.OfType<T> ().FirstOrDefault ();
	}

	/// <summary>
	/// Sends OnEnable or OnDisable to the objects of the subtree whose activity in hierarchy changes.
	/// </summary>
	public void SetActive (bool value)
	{
		List<GameObject> tree = Tree ();
		List<bool> was = tree.ConvertAll (g => g.activeInHierarchy);
		activeSelf = value;
		for (int i = 0; i < tree.Count; i++)
		{
			if (was[i] != tree[i].activeInHierarchy)
			{
				tree[i].SendMessage (was[i] ? "OnDisable" : "OnEnable");
			}
		}
	}

	/// <summary>
	/// Calls the method of that name on each MonoBehaviour of the object, with the value when it takes one.
	/// </summary>
	public void SendMessage (string name, object value = null)
	{
		foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ())
		{
			b.Send (name, value);
		}
	}

	internal List<GameObject> Tree ()
	{
		List<GameObject> tree = new List<GameObject> { this };
		foreach (Transform t in transform.children)
		{
			tree.AddRange (t.gameObject.Tree ());
		}
		return tree;
	}

	internal Component Add (Component c)
	{
		c.gameObject = this;
		components.Add (c);
		if (scene)
		{
			Engine.all.Add (c);
		}
		if (c is MonoBehaviour b)
		{
			b.Send ("Awake");
			if (activeInHierarchy)
			{
				b.Send ("OnEnable");
			}
		}
		return c;
	}

	internal GameObject Clone (Transform parent)
	{
		GameObject g = new GameObject (name, parent, transform is RectTransform, true);
		g.transform.localPosition = transform.localPosition;
		g.transform.rotation = transform.rotation;
		g.transform.localScale = transform.localScale;
		foreach (Component c in components.Skip (1))
		{
			g.Add ((Component)c.Copy ());
		}
		foreach (Transform t in transform.children)
		{
			t.gameObject.Clone (g.transform);
		}
		return g;
	}
}
