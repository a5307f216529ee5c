/*
 * Steers the foe toward x and y targets, where float.MinValue means no target; an unset target is
 * drawn at random inside the bounds. The chase, danger and dodge checkers added with the stats
 * overwrite these public targets. Physics reads the forces each physics step.
 */
using UnityEngine;

public class FoeMovementChecker : MovementChecker
{
	private Physics physics;
	private BoundaryChecker boundaryChecker;

	public float xTarget = float.MinValue;
	public float yTarget = float.MinValue;

	private void Start ()
	{
		physics = GetComponent<Physics> ();
		boundaryChecker = GetComponent<BoundaryChecker> ();
	}

	public override void SetStatsData (StatsData value)
	{
		base.SetStatsData (value);
		// Attaches the three decision checkers, each given the same stats.
		gameObject.AddComponent<ChaseChecker> ().SetStatsData (value);
		gameObject.AddComponent<DangerChecker> ().SetStatsData (value);
		gameObject.AddComponent<DodgeChecker> ().SetStatsData (value);
	}

	private void DetermineXTarget ()
	{
		if (xTarget != float.MinValue)
		{
			return;
		}

		xTarget = Random.Range (boundaryChecker.negativeX, boundaryChecker.positiveX);
	}

	private void DetermineYTarget ()
	{
		if (yTarget != float.MinValue)
		{
			return;
		}

		yTarget = Random.Range (boundaryChecker.negativeY, boundaryChecker.positiveY);
	}

	/// <summary>
	/// Pushes by xAcceleration toward the target and clears it once the predicted next position
	/// reaches it, so the next call draws a new one. Example: x 10, momentum 0.3, force 0.5 gives
	/// 10.8, which is at least a target of 10.6, so the target clears.
	/// </summary>
	public override float DetermineXForce ()
	{
		float xForce = 0.0f;
		DetermineXTarget ();

		if (transform.localPosition.x < xTarget)
		{
			xForce = xAcceleration;
			if (transform.localPosition.x + physics.xMomentum + xForce >= xTarget)
			{
				xTarget = float.MinValue;
			}
		}
		else if (transform.localPosition.x > xTarget)
		{
			xForce = -xAcceleration;
			if (transform.localPosition.x + physics.xMomentum + xForce <= xTarget)
			{
				xTarget = float.MinValue;
			}
		}

		return xForce;
	}

	/// <summary>
	/// Only ever pushes upward. At or above the target it returns 0, which lets Physics apply
	/// gravity, and clears the target once position plus momentum has fallen to it.
	/// </summary>
	public override float DetermineYForce ()
	{
		float yForce = 0.0f;
		DetermineYTarget ();

		if (transform.localPosition.y < yTarget)
		{
			yForce = yAcceleration;
			if (transform.localPosition.y + physics.yMomentum + yForce >= yTarget)
			{
				yTarget = float.MinValue;
			}
		}
		else
		{
			if (transform.localPosition.y + physics.yMomentum <= yTarget)
			{
				yTarget = float.MinValue;
			}
		}

		return yForce;
	}
}
