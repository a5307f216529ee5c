/*
 * During battle, rolls a shot every random 0.5 to 1.5 s. The chance is statsData.shoot, doubled
 * while a "Shield" child exists and doubled again while the hit sensor sees the player, so 0.2 can
 * become 0.8. A passing roll fires only if ammo remains, spending one.
 */
using UnityEngine;

public class FoeShooter : Shooter
{
	private float minDelay = 0.5f;
	private float maxDelay = 1.5f;

	private float nextShootCount = -1.0f;
	private float nextShootCheck = -1.0f;

	private FoeBattleBiplane foeBattleBiplane;
	private WillHitSensor willHitSensor;

	private void Awake ()
	{
		foeBattleBiplane = GetComponent<FoeBattleBiplane> ();
		willHitSensor = transform.Find ("WillHitSensor").GetComponent<WillHitSensor> ();
	}

	private void Update ()
	{
		if (!Globals.battleActive)
		{
			return;
		}

		if (nextShootCheck < 0.0f)
		{
			nextShootCount = 0.0f;
			nextShootCheck = Random.Range (minDelay, maxDelay);
		}

		nextShootCount += Time.deltaTime;

		if (nextShootCount >= nextShootCheck)
		{
			nextShootCount = -1.0f;
			nextShootCheck = -1.0f;

			float tempMod = foeBattleBiplane.statsData.shoot;
			if (transform.Find ("Shield") != null)
			{
				tempMod *= 2.0f;
			}

			if (willHitSensor.willHit)
			{
				tempMod *= 2.0f;
			}

			float diff = Random.Range (0.0f, 1.0f);

			if (diff > tempMod)
			{
				return;
			}

			if (foeBattleBiplane.ammo > 0)
			{
				foeBattleBiplane.ammo -= 1;
				Shoot ().SetUp (foeBattleBiplane, true, true);
			}
		}
	}
}
