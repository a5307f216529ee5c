/*
 * Turns a biplane into a fighter with hit points and ammo inside a fixed area. Awake adds a
 * BoundaryChecker and a Physics component and sets the area's bounds. SetStatsData then copies hp
 * and ammo from the stats data and passes the same data to Physics. Each hit costs one hp unless a
 * child named "Shield" exists. A hit that leaves hp above 0 creates such a shield.
 */
using UnityEngine;

public class BattleBiplane : Biplane
{
	public int hp;
	public int ammo;

	protected BoundaryChecker boundaryChecker;

	protected override void Awake()
	{
		// Set before base.Awake, so any use of it there already sees true.
		small = true;
		base.Awake();

		this.boundaryChecker = this.gameObject.AddComponent<BoundaryChecker>();
		gameObject.AddComponent<Physics>();

		this.DetermineBounds();
	}

	public override void SetStatsData(StatsData value)
	{
		base.SetStatsData(value);

		spriteRenderer.sprite = SpritesHandler.GetBiplane(value.id, true);
		this.hp = this.statsData.hp;
		this.ammo = this.statsData.ammo;
		// Relies on Awake having added Physics, so this must run after Awake.
		this.GetComponent<Physics>().SetStatsData(value);
	}

	protected virtual void DetermineBounds()
	{
		// Default area: x from -22 to -6 and y from -12.5 to 12.5; subclasses can override this
		// method.
		boundaryChecker.negativeX = -22f;
		boundaryChecker.positiveX = -6f;
		boundaryChecker.negativeY = -12.5f;
		boundaryChecker.positiveY = 12.5f;
	}

	public void TakeDamage()
	{
		// no damage is taken while a shield is active
		if (this.transform.Find("Shield") != null)
		{
			Audio.Instance.PlaySFX("shield");
			return;
		}

		this.hp--;

		if (hp < 0)
		{
			hp = 0;
		}

		// Example: hp 3 becomes 2 and a shield is made; hp 1 becomes 0 and no shield is made.
		if (hp > 0)
		{
			this.CreateShield();
		}

		Audio.Instance.PlaySFX("hit");

		// game object and biplane used to animate damage out over target, destroyed after animation
		var damageGameObject = SpriteUtilities.CreatePrefab("Prefabs/EmptySprite", this.transform);
		damageGameObject.name = "Damage";
		var damageBiplane = damageGameObject.gameObject.AddComponent<Biplane>();
		damageBiplane.SetStatsData(this.statsData);
		damageBiplane.SwitchToDefeatExpression();
		// This damage sprite is created on every hit that gets past the shield, including the one
		// that takes hp to 0.
		damageGameObject.gameObject.AddComponent<Damage>();
	}

	private void CreateShield()
	{
		var shield = SpriteUtilities.CreatePrefab("Scripts/Battle/Resources/Prefabs/Shield", this.transform);
		shield.name = "Shield";
		shield.AddComponent<Shield>().SetShieldTime(this.statsData.shield);
		var xOffset = 5f;
		SpriteUtilities.SetPositionX(shield, xOffset);
	}
};
