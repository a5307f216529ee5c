// Stand-in for Unity's Quaternion: only keeps the Euler angles it was made from.
namespace UnityEngine;

/// <summary>
/// A rotation as Euler angles in degrees, kept as given.
/// </summary>
public struct Quaternion
{
	public Vector3 eulerAngles;

	public static Quaternion Euler (Vector3 euler)
	{
		return new Quaternion { eulerAngles = euler };
	}
}
