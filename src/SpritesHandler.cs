using UnityEngine;

/// <summary>
/// Loads the pilots' plane, portrait and shield sprites from Resources.
/// </summary>
public class SpritesHandler
{
	/// <summary>
	/// The pilot's face is part of the plane's sprite: expression is neutral, victory or defeat.
	/// </summary>
	public static Sprite GetBiplane (string id, bool small, string expression = "neutral")
	{
		string path = "Sprites/Biplanes/" + id + "_" + expression;
		if (small)
		{
			path += "_small";
		}

		return Resources.Load<Sprite> (path);
	}

	public static Sprite GetPortrait (string id)
	{
		return Resources.Load<Sprite> ("Sprites/Portraits/" + id);
	}

	public static Sprite GetDefeatPortrait (string id)
	{
		return Resources.Load<Sprite> ("Sprites/Portraits/" + id + "_defeat");
	}

	public static Sprite GetVictoryPortrait (string id)
	{
		return Resources.Load<Sprite> ("Sprites/Portraits/" + id + "_victory");
	}

	public static Sprite GetShield (string id)
	{
		return Resources.Load<Sprite> ("Sprites/Shields/" + id);
	}
}
