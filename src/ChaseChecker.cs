/*
 * During battle, waits a random 0.5 to 3 s, then with probability statsData.chase sets the foe's y
 * target to the player's current height. A value of -1 marks the timer as not started. Each
 * elapsed wait resets both fields, so the next frame draws a fresh delay whether or not the roll
 * passed.
 */
using UnityEngine;

public class ChaseChecker : Checker
{
	private PlayerBattleBiplane playerBattleBiplane;

	private float minDelay = 0.5f;
	private float maxDelay = 3.0f;

	private float nextChaseCount = -1.0f;
	private float nextChaseCheck = -1.0f;

	protected override void Awake ()
	{
		base.Awake ();
		playerBattleBiplane = FindObjectOfType<PlayerBattleBiplane> ();
	}

	private void Update ()
	{
		if (!Globals.battleActive)
		{
			return;
		}

		if (nextChaseCheck < 0.0f)
		{
			nextChaseCount = 0.0f;
			nextChaseCheck = Random.Range (minDelay, maxDelay);
		}

		nextChaseCount += Time.deltaTime;

		if (nextChaseCount >= nextChaseCheck)
		{
			nextChaseCount = -1.0f;
			nextChaseCheck = -1.0f;

			float tempMod = statsData.chase;
			float diff = Random.Range (0.0f, 1.0f);

			// With chase 0.3, a roll of 0.5 skips this round and a roll of 0.2 chases.
			if (diff > tempMod)
			{
				return;
			}

			foeMovementChecker.yTarget = playerBattleBiplane.gameObject.transform.localPosition.y;
		}
	}
}
