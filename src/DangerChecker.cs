/*
 * During battle, contact with an object named "DangerSensor" sends the foe to its right x bound
 * with probability statsData.danger; with no stats set it does nothing.
 */
using UnityEngine;

public class DangerChecker : Checker
{
	private void OnCollisionEnter2D (Collision2D col)
	{

		if (!Globals.battleActive)
		{
			return;
		}

		if (col.gameObject.name == "DangerSensor")
		{
			if (statsData == null)
			{
				return;
			}

			float tempMod = statsData.danger;
			float diff = Random.Range (0.0f, 1.0f);

			if (diff > tempMod)
			{
				return;
			}

			foeMovementChecker.xTarget = boundaryChecker.positiveX;
		}
	}
}
