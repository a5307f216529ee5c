// Stand-in for Unity's Vector2: x and y.
namespace UnityEngine;

/// <summary>
/// A 2D point; converts to and from Vector3 (see there).
/// </summary>
public struct Vector2
{
	public float x, y;

	public Vector2 (float x, float y)
	{
		this.x = x;
		this.y = y;
	}
}
