/*
 * Base for the foe's decision components: it holds the stats plus the movement and boundary
 * components on the same object, which subclasses steer through.
 */
using UnityEngine;

public class Checker : MonoBehaviour
{
	protected StatsData statsData;

	protected FoeMovementChecker foeMovementChecker;
	protected BoundaryChecker boundaryChecker;

	protected virtual void Awake ()
	{
		foeMovementChecker = GetComponent<FoeMovementChecker> ();
		boundaryChecker = GetComponent<BoundaryChecker> ();
	}

	public void SetStatsData (StatsData value)
	{
		statsData = value;
	}
}
