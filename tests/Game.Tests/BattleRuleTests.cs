/*
 * Drives the battle through Play, then sets the planes' fields and the foe's statsData directly,
 * so each rule is checked without relying on input timing or chance. Each test starts from
 * Play.ToBattle, which leaves the battle live against the first foe. Frames then run at 0.02
 * seconds each.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the battle rests on: physics, bullets, shields and the foe's odds.
/// </summary>
public class BattleRuleTests
{
	[Fact]
	public void PhysicsCapsThrustDragsXAndCapsTheFall ()
	{
		Play.ToBattle ();
		Physics physics = Play.Find<PlayerBattleBiplane> ().GetComponent<Physics> ();
		// One held frame of thrust gives exactly 1.0. The next free frame drags it to 0.5, and
		// eight more bring it to rest. Over those ten frames the fall settles at -0.2, the cap the
		// test's name refers to.
		Play.Frames (1, "RightArrow");
		Assert.Equal (1.0f, physics.xMomentum, 4);
		Play.Frames (1);
		Assert.Equal (0.5f, physics.xMomentum, 4);
		Play.Frames (8);
		Assert.Equal (0.0f, physics.xMomentum, 4);
		Assert.Equal (-0.2f, physics.yMomentum, 4);

		// drag stops momentum smaller than itself at zero
		physics.xMomentum = 0.3f;
		Play.Frames (1);
		Assert.Equal (0.0f, physics.xMomentum);
	}

	[Fact]
	public void BulletSparesItsShooterAndIsGonePastTheField ()
	{
		Battle battle = Play.ToBattle ();
		Play.Press ("K");
		Transform bullet = Play.Last (battle.transform, "Bullet");
		Assert.Equal (4, Play.Find<PlayerBattleBiplane> ().hp);

		// Moved 50 units up, well off the field, and given 60 frames (1.2 seconds) to be
		// destroyed. The check uses the engine's ==, under which a destroyed object equals null;
		// Assert.Null would still see the live reference.
		bullet.localPosition = new Vector3 (0, 50);
		Play.Frames (60);
		Assert.True (bullet == null);
	}

	[Fact]
	public void ShieldEndsWithTheBattleAndTheFinalHitRaisesNone ()
	{
		Play.ToBattle ();
		FoeBattleBiplane foe = Play.Find<FoeBattleBiplane> ();
		PlayerBattleBiplane player = Play.Find<PlayerBattleBiplane> ();
		// Raises the foe's shield, then ends the battle through the player's hp, so two frames
		// later the shield must be gone with the battle.
		foe.TakeDamage ();
		player.hp = 0;
		Play.Frames (2);
		Assert.Null (foe.transform.Find ("Shield"));

		player.hp = 1;
		player.TakeDamage ();
		player.TakeDamage ();
		Assert.Equal (0, player.hp);
		Assert.Null (player.transform.Find ("Shield"));
	}

	[Fact]
	public void ShieldedFoeShootsOnEveryRoll ()
	{
		Play.ToBattle ();
		FoeBattleBiplane foe = Play.Find<FoeBattleBiplane> ();
		// The high hp keeps the foe's shots from ending the battle. The foe's WillHitSensor is
		// moved 100 units up, away from the player.
		Play.Find<PlayerBattleBiplane> ().hp = 1000;
		foe.transform.Find ("WillHitSensor").localPosition = new Vector3 (0, 100);
		foe.statsData.shield = 100;
		foe.statsData.shoot = 0.5f;
		foe.TakeDamage ();
		foe.ammo = 100;

		// at least one roll each 1.5 seconds, each one passing
		Play.Frames (1500);
		// 1500 frames are 30 seconds, so there are at least 20 rolls, each firing one bullet; 100
		// ammo must fall to 80 or below.
		Assert.True (foe.ammo <= 80, foe.ammo.ToString ());
	}

	[Fact]
	public void FoeDodgesPlayersBulletsAndLeavesTheDangerSensor ()
	{
		Battle battle = Play.ToBattle ();
		FoeBattleBiplane foe = Play.Find<FoeBattleBiplane> ();
		FoeMovementChecker foeMovementChecker = foe.GetComponent<FoeMovementChecker> ();
		// Odds of 0 and 1 take the Random draw out of the outcome.
		foe.statsData.chase = 0;
		foe.statsData.dodge = 1;
		foe.statsData.danger = 1;

		Play.Press ("K");
		Play.Last (battle.transform, "Bullet").localPosition = new Vector3 (foe.transform.localPosition.x - 6, foe.transform.localPosition.y + 1);
		Play.Frames (2);
		// A player's bullet 6 to the left of the foe and 1 above it sends the foe's targets to x
		// 22 and y -12.5.
		Assert.Equal (22, foeMovementChecker.xTarget);
		Assert.Equal (-12.5f, foeMovementChecker.yTarget);

		// One frame at x 20, then the target is reset to 15 and the foe moved to x 8. After one
		// more frame the target must be back at 22.
		foe.transform.localPosition = new Vector3 (20, 0);
		Play.Frames (1);
		foeMovementChecker.xTarget = 15;
		foe.transform.localPosition = new Vector3 (8, 0);
		Play.Frames (1);
		Assert.Equal (22, foeMovementChecker.xTarget);
	}

	[Fact]
	public void FoesBulletsCarryNoSensor ()
	{
		// No K press is made, so the first Bullet under the battle can only be the foe's.
		Battle battle = Play.ToBattle ();
		Play.Find<FoeBattleBiplane> ().statsData.shoot = 1;
		Play.Until (() => Play.Last (battle.transform, "Bullet") != null);
		Assert.Null (Play.Last (battle.transform, "Bullet").Find ("BulletSensor"));
	}
}
