/*
 * willHit stays true while an object named "PlayerBattleBiplane" touches this sensor, and
 * FoeShooter doubles its shot chance during that time.
 */
using UnityEngine;

public class WillHitSensor : MonoBehaviour
{
	public bool willHit = false;

	private void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.name == "PlayerBattleBiplane")
		{
			willHit = true;
		}
	}

	private void OnCollisionExit2D (Collision2D col)
	{
		if (col.gameObject.name == "PlayerBattleBiplane")
		{
			willHit = false;
		}
	}
}
