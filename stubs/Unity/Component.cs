// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

/// <summary>
/// Base of everything attached to a GameObject; its name is its object's.
/// </summary>
public class Component : Object
{
	public GameObject gameObject { get; internal set; }

	public Transform transform
	{
		get
		{
			return gameObject.transform;
		}
	}

	public override string name
	{
		get
		{
			return gameObject.name;
		}
		set
		{
			gameObject.name = value;
		}
	}

	public T GetComponent<T> ()
	{
		return gameObject.GetComponent<T> ();
	}

	public void SendMessage (string name, object value = null)
	{
		gameObject.SendMessage (name, value);
	}
}
