// Stand-in for Unity's Collision2D: what a collision message is told.
namespace UnityEngine;

/// <summary>
/// The other object of a collision.
/// </summary>
public class Collision2D
{
	internal Collision2D (GameObject other)
	{
		gameObject = other;
	}

	public GameObject gameObject { get; private set; }

	public Transform transform
	{
		get
		{
			return gameObject.transform;
		}
	}
}
