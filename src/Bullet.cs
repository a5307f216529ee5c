using UnityEngine;

/// <summary>
/// Flies along x until past the field's edge; while the battle is on, hitting a plane other than its
/// shooter damages that plane and removes the bullet.
/// </summary>
public class Bullet : MonoBehaviour
{
	/// <summary>
	/// Units a second; negative flies left.
	/// </summary>
	private float speed = 100.0f;
	private float limitX = 30.0f;

	private BattleBiplane shooter;

	/// <summary>
	/// A foe's bullet loses its sensor, so no plane dodges a foe's shot.
	/// </summary>
	public void SetUp (BattleBiplane shooterValue, bool reverse, bool foe)
	{
		shooter = shooterValue;

		if (reverse)
		{
			speed = -speed;
		}

		if (foe)
		{
			Destroy (transform.Find ("BulletSensor").gameObject);
		}
	}

	private void Update ()
	{
		float x = transform.localPosition.x + speed * Time.deltaTime;
		SpriteUtilities.SetPositionX (gameObject, x);

		if (x > limitX || x < -limitX)
		{
			Destroy (gameObject);
		}
	}

	private void OnCollisionEnter2D (Collision2D col)
	{
		if (!Globals.battleActive)
		{
			return;
		}

		BattleBiplane battleBiplane = col.gameObject.GetComponent<BattleBiplane> ();
		if (battleBiplane == null || battleBiplane == shooter)
		{
			return;
		}

		battleBiplane.TakeDamage ();
		Destroy (gameObject);
	}
}
