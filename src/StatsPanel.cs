using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a pilot's speed, hp, ammo and shield in its child texts.
/// </summary>
public class StatsPanel : MonoBehaviour
{
	public void UpdateStats (StatsData statsData)
	{
		SetText ("SpeedText", statsData.speed);
		SetText ("HPText", statsData.hp);
		SetText ("AmmoText", statsData.ammo);
		SetText ("ShieldText", statsData.shield);
	}

	private void SetText (string path, float value)
	{
		transform.Find (path).GetComponent<Text> ().text = value.ToString ();
	}
}
