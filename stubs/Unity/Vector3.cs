// Stand-in for Unity's Vector3: x, y and z.
namespace UnityEngine;

/// <summary>
/// A 3D point; Vector2 converts to it with z 0 and back dropping z.
/// </summary>
public struct Vector3
{
	public float x, y, z;

	public Vector3 (float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public Vector3 (float x, float y) : this (x, y, 0)
	{
	}

	public static Vector3 zero
	{
		get
		{
			return new Vector3 ();
		}
	}

	public static implicit operator Vector3 (Vector2 v)
	{
		return new Vector3 (v.x, v.y);
	}

	public static implicit operator Vector2 (Vector3 v)
	{
		return new Vector2 (v.x, v.y);
	}
}
