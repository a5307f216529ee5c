/*
 * While a "BulletSensor" stays in contact during battle, the foe, with probability
 * statsData.dodge, picks new x and y targets away from the bullet. Targets are drawn at least
 * minDistance past the bullet on the foe's side, or set to the bound when that distance would pass
 * it.
 */
using UnityEngine;

public class DodgeChecker : Checker
{
	private float topSafeY = 9.5f;
	private float bottomSafeY = -9.5f;
	private float minDistance = 15.0f;

	private void OnCollisionStay2D (Collision2D col)
	{
		if (!Globals.battleActive)
		{
			return;
		}

		if (col.gameObject.name != "BulletSensor")
		{
			return;
		}

		// Ignores a sensor whose grandparent is this object.
		if (col.transform.parent.parent.gameObject == gameObject)
		{
			return;
		}

		if (Random.Range (0.0f, 1.0f) > statsData.dodge)
		{
			return;
		}

		float threatX = col.gameObject.transform.parent.localPosition.x;
		float thisX = transform.localPosition.x;

		float threatY = col.gameObject.transform.parent.localPosition.y;
		float thisY = transform.localPosition.y;

		// Example with x bounds 6 to 22: a foe at 20 and a bullet at 10 gives 10 + 15 = 25 > 22,
		// so the target is 22. A bullet at 2 would instead give a random x between 17 and 22.
		if (threatX < thisX)
		{
			if (threatX + minDistance > boundaryChecker.positiveX)
			{
				foeMovementChecker.xTarget = boundaryChecker.positiveX;
			}
			else
			{
				foeMovementChecker.xTarget = Random.Range (threatX + minDistance, boundaryChecker.positiveX);
			}
		}
		else
		{
			if (threatX - minDistance < boundaryChecker.negativeX)
			{
				foeMovementChecker.xTarget = boundaryChecker.negativeX;
			}
			else
			{
				foeMovementChecker.xTarget = Random.Range (boundaryChecker.negativeX, threatX - minDistance);
			}
		}

		// A bullet above 9.5 sends the foe to a random height in the lower half, and one below
		// -9.5 to the upper half. These cases skip the distance rule.
		if (threatY > topSafeY)
		{
			foeMovementChecker.yTarget = Random.Range (boundaryChecker.negativeY, 0.0f);
			return;
		}

		if (threatY < bottomSafeY)
		{
			foeMovementChecker.yTarget = Random.Range (0.0f, boundaryChecker.positiveY);
			return;
		}

		// Otherwise the foe moves further to the side of the bullet it is already on, at least 15
		// away or to the bound.
		if (thisY > threatY)
		{
			if (threatY + minDistance > boundaryChecker.positiveY)
			{
				foeMovementChecker.yTarget = boundaryChecker.positiveY;
			}
			else
			{
				foeMovementChecker.yTarget = Random.Range (threatY + minDistance, boundaryChecker.positiveY);
			}
		}
		else
		{
			if (threatY - minDistance < boundaryChecker.negativeY)
			{
				foeMovementChecker.yTarget = boundaryChecker.negativeY;
			}
			else
			{
				foeMovementChecker.yTarget = Random.Range (boundaryChecker.negativeY, threatY - minDistance);
			}
		}
	}
}
