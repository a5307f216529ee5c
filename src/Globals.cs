using System.Collections.Generic;

/// <summary>
/// Game state shared between the scenes.
/// </summary>
public class Globals
{
	public static bool battleActive = false;

	public static StatsData playerStatsData;
	public static Dictionary<string, StatsData> dictStatsData;

	/// <summary>
	/// Ids of the foes still to fight; the first is the current one.
	/// </summary>
	public static List<string> foes;
	public static int losses = 0;

	public static List<string> unlocked;
	public static List<string> beaten;
	public static string lastBeaten;
}
