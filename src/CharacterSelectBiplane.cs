using UnityEngine;

/// <summary>
/// A pilot's plane in character select, shown at the pilot's focus.
/// </summary>
public class CharacterSelectBiplane : Biplane
{
	public void SetCharacterSelectData (CharacterSelectData value)
	{
		SetStatsData (value.statsData);
		SpriteUtilities.SetPosition (gameObject, value.focusPos.x, value.focusPos.y);
	}

	public void Select ()
	{
		SwitchToVictoryExpression ();
	}
}
