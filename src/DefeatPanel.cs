/*
 * Defeat screen showing the player's stats. Fire1 raises OnEventRestart and Fire2 raises
 * OnEventFoe; each plays a select sound and destroys the panel. A press with no subscriber is
 * ignored and the panel stays.
 */
using UnityEngine;

public class DefeatPanel : BattlePanel
{
	public delegate void EventRestart ();
	public event EventRestart OnEventRestart;

	public delegate void EventFoe ();
	public event EventFoe OnEventFoe;

	protected override void Awake ()
	{
		base.Awake ();
		SetStatsData (Globals.playerStatsData);
	}

	private void Update ()
	{
		if (!gameObject.activeInHierarchy)
		{
			return;
		}

		if (Input.GetButtonUp ("Fire1"))
		{
			if (OnEventRestart == null)
			{
				return;
			}

			Audio.Instance.PlaySFX ("select");

			OnEventRestart ();
			Destroy (gameObject);
		}

		if (Input.GetButtonUp ("Fire2"))
		{
			if (OnEventFoe != null)
			{
				Audio.Instance.PlaySFX ("select");

				OnEventFoe ();
				Destroy (gameObject);
			}
		}
	}
}
