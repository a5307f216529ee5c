/*
 * Shield around a biplane. Under a foe it switches to the foe sprite and a red light. It destroys
 * itself when battle stops, or after shieldTime seconds if that was set above zero; with the
 * default -1 it lasts until the battle ends.
 */
using UnityEngine;

public class Shield : MonoBehaviour
{
	private float shieldTime = -1.0f;
	private float shieldCount = 0.0f;

	private void Awake ()
	{
		CheckFoe ();
	}

	public void SetShieldTime (float value)
	{
		shieldTime = value;
	}

	private void CheckFoe ()
	{
		if (transform.parent.GetComponent<FoeBattleBiplane> () == null)
		{
			return;
		}

		GetComponent<SpriteRenderer> ().sprite = SpritesHandler.GetShield ("foe");
		transform.Find ("Light").GetComponent<Light> ().color = Color.red;
	}

	private void Update ()
	{
		if (!Globals.battleActive)
		{
			Destroy (gameObject);
		}

		if (shieldTime > 0.0f)
		{
			shieldCount += Time.deltaTime;

			if (shieldCount >= shieldTime)
			{
				Destroy (gameObject);
			}
		}
	}
}
