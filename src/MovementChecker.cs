/*
 * Base movement source that returns no force. SetStatsData derives the accelerations from speed at
 * 0.1 per point for x and 0.005 for y, so speed 4 gives 0.4 and 0.02.
 */
using UnityEngine;

public class MovementChecker : MonoBehaviour
{
	protected float xAcceleration;
	protected float yAcceleration;

	protected StatsData statsData;

	public virtual void SetStatsData (StatsData value)
	{
		statsData = value;

		xAcceleration = statsData.speed * 0.1f;
		yAcceleration = statsData.speed * 0.005f;
	}

	public virtual float DetermineXForce ()
	{
		return 0.0f;
	}

	public virtual float DetermineYForce ()
	{
		return 0.0f;
	}
}
