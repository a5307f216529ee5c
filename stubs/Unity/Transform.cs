// Stand-in for Unity's Transform: parent, children and local position, rotation and scale (no world scale or rotation).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// An object's place in the tree; foreach gives a snapshot of its children.
/// </summary>
public class Transform : Component, IEnumerable
{
	internal List<Transform> children = new List<Transform> ();

	public Vector3 localPosition;
	public Quaternion rotation;
	public Vector3 localScale = new Vector3 (1, 1, 1);

	public Transform parent { get; private set; }

	/// <summary>
	/// The parent's position plus localPosition.
	/// </summary>
	public Vector3 position
	{
		get
		{
			Vector3 p = parent == null ? Vector3.zero : parent.position;
			return new Vector3 (p.x + localPosition.x, p.y + localPosition.y, p.z + localPosition.z);
		}
		set
		{
			Vector3 p = parent == null ? Vector3.zero : parent.position;
			localPosition = new Vector3 (value.x - p.x, value.y - p.y, value.z - p.z);
		}
	}

	/// <summary>
	/// Keeps localPosition; null makes the object a root of the scene.
	/// </summary>
	public void SetParent (Transform value)
	{
		if (parent == null)
		{
			Engine.roots.Remove (gameObject);
		}
		else
		{
			parent.children.Remove (this);
		}
		parent = value;
		if (value == null)
		{
			Engine.roots.Add (gameObject);
		}
		else
		{
			value.children.Add (this);
		}
	}

	/// <summary>
	/// The descendant at a path of names such as "a/b", inactive or not; null when absent.
	/// </summary>
	public Transform Find (string path)
	{
		Transform t = this;
		foreach (string n in path.Split ('/'))
		{
			t = t?.children.Find (c => c.name == n);
		}
		return t;
	}

	public IEnumerator GetEnumerator ()
	{
		return children.ToArray ().GetEnumerator ();
	}
}
