/*
 * Sets up the player biplane: it adds keyboard movement and shooting before base Awake runs, then
 * passes the stats on to its movement checker.
 */
using UnityEngine;

public class PlayerBattleBiplane : BattleBiplane
{
	protected override void Awake ()
	{
		gameObject.AddComponent<PlayerMovementChecker> ();
		gameObject.AddComponent<PlayerShooter> ();
		base.Awake ();
	}

	public override void SetStatsData (StatsData value)
	{
		base.SetStatsData (value);
		GetComponent<PlayerMovementChecker> ().SetStatsData (value);
	}
}
