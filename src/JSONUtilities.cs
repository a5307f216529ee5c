using UnityEngine;

/// <summary>
/// Loads JSON data from Resources.
/// </summary>
public class JSONUtilities
{
	public static JSONObject LoadJSON (string path)
	{
		return new JSONObject (Resources.Load<TextAsset> (path).text);
	}
}
