// Stand-in for Unity's Time: a fixed frame time.
namespace UnityEngine;

/// <summary>
/// 50 frames a second, one physics step each.
/// </summary>
public static class Time
{
	public static float deltaTime
	{
		get
		{
			return 0.02f;
		}
	}
}
