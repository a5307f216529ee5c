/*
 * Victory screen for the foe at the front of Globals.foes. It shows that foe's stats and password,
 * or "N/A" when the password is empty. Fire1 or Fire2 removes that foe, raises OnEventFoe so
 * handlers see the next foe at index 0, and destroys the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VictoryPanel : BattlePanel
{
	public delegate void EventFoe ();
	public event EventFoe OnEventFoe;

	protected override void Awake ()
	{
		base.Awake ();
		SetStatsData (Globals.dictStatsData[Globals.foes[0]]);

		string passwordString = statsData.password;
		if (string.IsNullOrEmpty (passwordString))
		{
			passwordString = "N/A";
		}

		transform.Find ("PasswordPanel/Text").GetComponent<Text> ().text = passwordString;
	}

	private void Update ()
	{
		if (!gameObject.activeInHierarchy)
		{
			return;
		}

		if (Input.GetButtonUp ("Fire1") || Input.GetButtonUp ("Fire2"))
		{
			Audio.Instance.PlaySFX ("select");

			DetermineNextFoe ();
			Destroy (gameObject);
		}
	}

	private void DetermineNextFoe ()
	{
		Globals.foes.RemoveAt (0);

		if (OnEventFoe != null)
		{
			OnEventFoe ();
		}
	}
}
