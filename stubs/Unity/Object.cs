// Stand-in for Unity's Object: a name, deferred Destroy, Instantiate, FindObjectOfType, and a destroyed object equal to null.
#pragma warning disable CS0660, CS0661
namespace UnityEngine;

/// <summary>
/// Base of every engine object; once destroyed it compares equal to null.
/// </summary>
public class Object
{
	internal bool dead;

	public virtual string name { get; set; }

	/// <summary>
	/// Done at the end of the frame: a GameObject goes with its subtree, a Component alone.
	/// </summary>
	public static void Destroy (Object obj)
	{
		Engine.doomed.Add (obj);
	}

	/// <summary>
	/// Builds a copy of a GameObject template (tree and components) into the scene as a root.
	/// </summary>
	public static Object Instantiate (Object original)
	{
		return ((GameObject)original).Clone (null);
	}

	public static T FindObjectOfType<T> () where T : Object
	{
		return Engine.all.Find (c => c is T && c.gameObject.activeInHierarchy) as T;
	}

	internal Object Copy ()
	{
		return (Object)MemberwiseClone ();
	}

	public static bool operator == (Object a, Object b)
	{
		return a is null || a.dead ? b is null || b.dead : ReferenceEquals (a, b);
	}

	public static bool operator != (Object a, Object b)
	{
		return !(a == b);
	}
}
