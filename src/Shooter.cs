/*
 * Fires a shot for the subclasses: creates a bullet prefab under the shooter's parent at the
 * shooter's local position, plays a sound, and returns the new Bullet for the caller to set up.
 */
using UnityEngine;

public class Shooter : MonoBehaviour
{
	protected Bullet Shoot ()
	{
		GameObject newBulletGameObject = SpriteUtilities.CreatePrefab ("Scripts/Battle/Resources/Prefabs/Bullet", transform.parent);
		newBulletGameObject.transform.localPosition = transform.localPosition;
		Audio.Instance.PlaySFX ("shoot");

		return newBulletGameObject.AddComponent<Bullet> ();
	}
}
