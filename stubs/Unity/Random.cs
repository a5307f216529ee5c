// Stand-in for Unity's Random: one seeded generator, so a run repeats.
namespace UnityEngine;

/// <summary>
/// Random numbers from a fixed seed (reseeded by Engine.Reset).
/// </summary>
public static class Random
{
	internal static System.Random generator = new System.Random (1);

	public static float Range (float min, float max)
	{
		return min + (float)generator.NextDouble () * (max - min);
	}
}
