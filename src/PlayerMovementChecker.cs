/*
 * Turns held keys into forces. Left/A and right/D push x by xAcceleration and cancel to zero when
 * both are held. Holding Fire1 gives upward force, which also stops Physics applying gravity.
 */
using UnityEngine;

public class PlayerMovementChecker : MovementChecker
{
	public override float DetermineXForce ()
	{
		float xForce = 0.0f;

		bool left = false;
		bool right = false;

		if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A))
		{
			left = true;
			xForce -= xAcceleration;
		}

		if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D))
		{
			right = true;
			xForce += xAcceleration;
		}

		if (left && right)
		{
			xForce = 0.0f;
		}

		return xForce;
	}

	public override float DetermineYForce ()
	{
		float yForce = 0.0f;

		if (Input.GetButton ("Fire1"))
		{
			yForce += yAcceleration;
		}

		return yForce;
	}
}
