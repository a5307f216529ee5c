/*
 * During battle, Fire2 or K fires a bullet and spends one ammo. With no ammo left it plays the
 * "empty" sound instead.
 */
using UnityEngine;

public class PlayerShooter : Shooter
{
	private PlayerBattleBiplane playerBattleBiplane;

	private void Awake ()
	{
		playerBattleBiplane = GetComponent<PlayerBattleBiplane> ();
	}

	private void Update ()
	{
		if (!Globals.battleActive)
		{
			return;
		}

		if (Input.GetButtonDown ("Fire2") || Input.GetKeyDown (KeyCode.K))
		{
			if (playerBattleBiplane.ammo > 0)
			{
				playerBattleBiplane.ammo -= 1;
				Shoot ().SetUp (playerBattleBiplane, false, false);
			}
			else
			{
				Audio.Instance.PlaySFX ("empty");
			}
		}
	}
}
