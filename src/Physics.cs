/*
 * Moves a battle biplane each physics step using momentum it keeps itself: drag on x, gravity when
 * there is no lift, forces from the player or foe movement checker, speed caps, the position
 * update, then a clamp to the bounds. SetStatsData has to run before battle, because drag and both
 * caps start at zero.
 */
using UnityEngine;

public class Physics : MonoBehaviour
{
	/// <summary>
	/// Drag taken off x momentum each step, at 0.05 per speed point.
	/// </summary>
	private float antiIntertia;
	public float xMomentum = 0.0f;
	public float yMomentum = 0.0f;
	private float gravity = 0.05f;
	private float maxXSpeed;
	private float maxYSpeed;
	/// <summary>
	/// Gravity alone never pulls momentum below this.
	/// </summary>
	private float maxGravity = -0.2f;
	private float foeYForce;

	private FoeMovementChecker foeMovementChecker;
	private PlayerMovementChecker playerMovementChecker;

	private BoundaryChecker boundaryChecker;

	private void Awake ()
	{
		foeMovementChecker = GetComponent<FoeMovementChecker> ();
		playerMovementChecker = GetComponent<PlayerMovementChecker> ();
		boundaryChecker = GetComponent<BoundaryChecker> ();
	}

	private void FixedUpdate ()
	{
		if (!Globals.battleActive)
		{
			return;
		}

		ApplyAntiIntertia ();
		if (playerMovementChecker != null)
		{
			// The player only falls while Fire1 lift is not held; the same input gives the same
			// force when CheckPlayerMovement reads it again this step.
			if (playerMovementChecker.DetermineYForce () == 0.0f)
			{
				ApplyGravity ();
			}
		}

		if (foeMovementChecker != null)
		{
			// This call can clear the foe's y target, so its force is kept for the movement step
			// below, which would otherwise draw a new target.
			foeYForce = foeMovementChecker.DetermineYForce ();
			if (foeYForce == 0.0f)
			{
				ApplyGravity ();
			}
		}

		CheckPlayerMovement ();
		CheckFoeMovement ();
		// Caps apply after the forces and before moving, and the bounds clamp runs after moving,
		// so the object never ends a step outside its bounds.
		CheckMaxes ();
		PerformMovements ();
		CheckBounds ();
	}

	/// <summary>
	/// Speed 4 gives a cap of 0.4 on each axis and a drag of 0.2.
	/// </summary>
	public void SetStatsData (StatsData statsData)
	{
		maxXSpeed = statsData.speed * 0.1f;
		maxYSpeed = statsData.speed * 0.1f;
		antiIntertia = statsData.speed * 0.05f;
	}

	/// <summary>
	/// Touching a bound also zeroes momentum on that axis, so the object does not keep pushing into
	/// it.
	/// </summary>
	private void CheckBounds ()
	{
		if (transform.localPosition.x < boundaryChecker.negativeX)
		{
			xMomentum = 0.0f;
			SpriteUtilities.SetPositionX (gameObject, boundaryChecker.negativeX);
		}

		if (transform.localPosition.x > boundaryChecker.positiveX)
		{
			xMomentum = 0.0f;
			SpriteUtilities.SetPositionX (gameObject, boundaryChecker.positiveX);
		}

		if (transform.localPosition.y < boundaryChecker.negativeY)
		{
			yMomentum = 0.0f;
			SpriteUtilities.SetPositionY (gameObject, boundaryChecker.negativeY);
		}

		if (transform.localPosition.y > boundaryChecker.positiveY)
		{
			yMomentum = 0.0f;
			SpriteUtilities.SetPositionY (gameObject, boundaryChecker.positiveY);
		}
	}

	private void CheckPlayerMovement ()
	{
		if (playerMovementChecker == null)
		{
			return;
		}

		xMomentum += playerMovementChecker.DetermineXForce ();
		yMomentum += playerMovementChecker.DetermineYForce ();
	}

	private void CheckFoeMovement ()
	{
		if (foeMovementChecker == null)
		{
			return;
		}

		xMomentum += foeMovementChecker.DetermineXForce ();
		yMomentum += foeYForce;
	}

	/// <summary>
	/// Clamps each axis to plus or minus its cap; with a cap of 0.4, x momentum of 0.55 becomes
	/// 0.4.
	/// </summary>
	private void CheckMaxes ()
	{
		if (xMomentum < -maxXSpeed)
		{
			xMomentum = -maxXSpeed;
		}

		if (xMomentum > maxXSpeed)
		{
			xMomentum = maxXSpeed;
		}

		if (yMomentum < -maxYSpeed)
		{
			yMomentum = -maxYSpeed;
		}

		if (yMomentum > maxYSpeed)
		{
			yMomentum = maxYSpeed;
		}
	}

	private void ApplyAntiIntertia ()
	{
		// With drag larger than the momentum left, x momentum stops at zero.
		if (xMomentum > antiIntertia)
		{
			// With drag 0.2, momentum 0.5 becomes 0.3; 0.15 falls into the last branch and becomes
			// 0.
			xMomentum -= antiIntertia;
		}
		else if (xMomentum < -antiIntertia)
		{
			xMomentum += antiIntertia;
		}
		else
		{
			xMomentum = 0.0f;
		}
	}

	/// <summary>
	/// Starting from 0, four steps of 0.05 reach the -0.2 floor.
	/// </summary>
	private void ApplyGravity ()
	{
		yMomentum -= gravity;

		if (yMomentum < maxGravity)
		{
			yMomentum = maxGravity;
		}
	}

	/// <summary>
	/// Momentum is added unscaled, so it is measured in local units per physics step.
	/// </summary>
	private void PerformMovements ()
	{
		float xPos = transform.localPosition.x + xMomentum;
		float yPos = transform.localPosition.y + yMomentum;

		SpriteUtilities.SetPosition (gameObject, xPos, yPos);
	}
}
