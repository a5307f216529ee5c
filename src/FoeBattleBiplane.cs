/*
 * Sets up a foe biplane. It adds the hit sensor, AI movement and shooter before base Awake runs,
 * passes the stats on to its movement checker, and narrows its x range to 6 to 22.
 */
using UnityEngine;

public class FoeBattleBiplane : BattleBiplane
{
	protected override void Awake ()
	{
		transform.Find ("WillHitSensor").gameObject.AddComponent<WillHitSensor> ();
		gameObject.AddComponent<FoeMovementChecker> ();
		gameObject.AddComponent<FoeShooter> ();
		base.Awake ();
	}

	public override void SetStatsData (StatsData value)
	{
		base.SetStatsData (value);
		GetComponent<FoeMovementChecker> ().SetStatsData (value);
	}

	protected override void DetermineBounds ()
	{
		base.DetermineBounds ();
		boundaryChecker.negativeX = 6.0f;
		boundaryChecker.positiveX = 22.0f;
	}
}
