/*
 * Collects the text typed each frame and unlocks a listed locked pilot once that text ends with
 * the pilot's password, recording its id in Globals.unlocked and raising OnEventUnlock.
 * DetermineIncludedKeys must fill the list first; with an empty list nothing unlocks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unlocks a locked pilot when the typed text ends in that pilot's password.
/// </summary>
public class PasswordHandler : MonoBehaviour
{
	public delegate void EventUnlock (string id);
	public event EventUnlock OnEventUnlock;

	private List<CharacterSelectData> includedKeys = new List<CharacterSelectData> ();
	private string typed = string.Empty;

	/// <summary>
	/// Keeps the locked pilots that have a password.
	/// </summary>
	public void DetermineIncludedKeys (List<CharacterSelectData> value)
	{
		includedKeys.Clear ();
		foreach (CharacterSelectData characterSelectData in value)
		{
			if (characterSelectData.locked && !string.IsNullOrEmpty (characterSelectData.statsData.password))
			{
				includedKeys.Add (characterSelectData);
			}
		}
	}

	private void Update ()
	{
		if (string.IsNullOrEmpty (Input.inputString))
		{
			return;
		}

		typed += Input.inputString;

		foreach (CharacterSelectData characterSelectData in includedKeys)
		{
			// Matching by suffix lets stray keys come first: "xxab" and then "c" gives "xxabc",
			// which ends in "abc".
			if (typed.EndsWith (characterSelectData.statsData.password))
			{
				Unlock (characterSelectData);
				// Returning matters, because Unlock removes this entry from includedKeys and going
				// on with the foreach would throw.
				return;
			}
		}
	}

	private void Unlock (CharacterSelectData characterSelectData)
	{
		// Clearing makes the next unlock need its whole password typed again.
		typed = string.Empty;
		includedKeys.Remove (characterSelectData);
		characterSelectData.locked = false;

		if (Globals.unlocked == null)
		{
			Globals.unlocked = new List<string> ();
		}

		Globals.unlocked.Add (characterSelectData.id);
		Audio.Instance.PlaySFX ("unlock");

		if (OnEventUnlock != null)
		{
			OnEventUnlock (characterSelectData.id);
		}
	}
}
