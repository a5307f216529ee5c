/*
 * Shows a biplane's hp and ammo as one prefab icon per point under the HP and Ammo panels. Once
 * SetBattleBiplane has run, it compares both values with cached copies each frame and rebuilds
 * every icon only when either value changes.
 */
using UnityEngine;

public class StatsDisplay : MonoBehaviour
{
	private BattleBiplane battleBiplane;

	private int hp;
	private int ammo;

	private Transform hpPanelTransform;
	private Transform ammoPanelTransform;

	private void Awake ()
	{
		hpPanelTransform = transform.Find ("HPPanel");
		ammoPanelTransform = transform.Find ("AmmoPanel");
	}

	public void SetBattleBiplane (BattleBiplane value)
	{
		battleBiplane = value;
		hp = battleBiplane.hp;
		ammo = battleBiplane.ammo;

		Refresh ();
	}

	private void Update ()
	{
		if (battleBiplane == null)
		{
			return;
		}

		if (battleBiplane.hp == hp && battleBiplane.ammo == ammo)
		{
			return;
		}

		hp = battleBiplane.hp;
		ammo = battleBiplane.ammo;

		Refresh ();
	}

	private void Refresh ()
	{
		DestroyChildObjects (hpPanelTransform);
		DestroyChildObjects (ammoPanelTransform);
		CreateStatObjects (hp, "HP", hpPanelTransform);
		CreateStatObjects (ammo, "Ammo", ammoPanelTransform);
	}

	/// <summary>
	/// Destroy removes objects at the end of the frame, so the old icons are gone only after the
	/// new ones have been added.
	/// </summary>
	private void DestroyChildObjects (Transform transformValue)
	{
		foreach (Transform child in transformValue)
		{
			Destroy (child.gameObject);
		}
	}

	private void CreateStatObjects (int stat, string prefab, Transform transformValue)
	{
		// A stat of zero or less creates no icons.
		for (int i = 0; i < stat; i ++)
		{
			UIUtilities.CreatePrefab ("Prefabs/Stats/" + prefab, transformValue);
		}
	}
}
