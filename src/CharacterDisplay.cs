/*
 * Adds a Biplane to the "Character" child, shows it with the player's stats and a victory face,
 * then switches to the neutral face once the base countdown is reached.
 */
using UnityEngine;

public class CharacterDisplay : Displayer
{
	private Biplane biplane;

	private void Awake ()
	{
		biplane = transform.Find ("Character").gameObject.AddComponent<Biplane> ();
		biplane.SetStatsData (Globals.playerStatsData);
		biplane.SwitchToVictoryExpression ();
	}

	protected override void CountDownReached ()
	{
		base.CountDownReached ();
		biplane.SwitchToNeutralExpression();
	}
}
