/*
 * Runs the character select screen. Awake loads the entries from JSON, clears the lock on entries
 * listed in Globals.unlocked, and builds the panel and one sprite object per entry, in the same
 * order as the list. Start then picks the first entry shown. Arrow keys and password unlocks both
 * move through SetIndex, which moves the camera, fills the panel and refreshes the arrow buttons.
 * Confirming an unlocked entry stores its stats in Globals, sets the foe order, flies its sprite
 * upward and raises OnEventSelected when that animation ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class CharacterSelect : MonoBehaviour
{
	private PasswordHandler passwordHandler;
	private CameraHandler cameraHandler;

	/// <summary>
	/// Gates Update. It is false until Start and false again after Select, so input is ignored
	/// before the first entry is set and during the fly-off.
	/// </summary>
	private bool selecting = false;

	private List<CharacterSelectData> characterSelectDataList;
	private List<CharacterSelectBiplane> characterSelectBiplanes;

	/// <summary>
	/// Indexes both characterSelectDataList and characterSelectBiplanes; they are filled from the
	/// same list in the same order, so one index fits both.
	/// </summary>
	private int index;

	private CharacterSelectPanel characterSelectPanel;

	private GameObject buttonLeft;
	private GameObject buttonRight;

	public delegate void EventLowered ();
	public event EventLowered OnEventLowered;

	public delegate void EventSelected ();
	public event EventSelected OnEventSelected;

	private void Awake ()
	{
		Audio.Instance.PlayMusic ("character_select");

		passwordHandler = gameObject.AddComponent <PasswordHandler> ();
		cameraHandler = FindObjectOfType<CameraHandler> ();

		SetUpButtons ();
		LoadCharacterSelectData ();
		CreateCharacterSelectPanel ();
		CreateCharacterSelectBiplanes ();
	}

	private void Start ()
	{
		selecting = true;
		characterSelectPanel.gameObject.SetActive (true);

		DetermineFirstIndex ();
	}

	private void OnEnable ()
	{
		passwordHandler.OnEventUnlock += HandleEventUnlock;
	}

	private void OnDisable ()
	{
		passwordHandler.OnEventUnlock -= HandleEventUnlock;
	}

	/// <summary>
	/// Jumps to the first entry whose id matches the unlocked id. SetIndex can still refuse it if
	/// that entry is locked with blockIfLocked, and with no match the index stays as it was.
	/// </summary>
	private void HandleEventUnlock (string id)
	{
		for (int i = 0; i < characterSelectDataList.Count; i ++)
		{
			if (characterSelectDataList[i].id == id)
			{
				SetIndex (i);
				break;
			}
		}
	}

	private void CreateCharacterSelectPanel ()
	{
		characterSelectPanel = transform.Find ("Canvas/CharacterSelectPanel").gameObject.AddComponent<CharacterSelectPanel> ();
		// Kept hidden until Start shows it, once a first entry is about to be chosen.
		characterSelectPanel.gameObject.SetActive (false);
	}

	private void SetUpButtons ()
	{
		buttonLeft = transform.Find ("Canvas/ButtonLeft").gameObject;
		buttonRight = transform.Find ("Canvas/ButtonRight").gameObject;

		// Both arrows start hidden; RefreshButtons shows them once SetIndex has run.
		buttonLeft.SetActive (false);
		buttonRight.SetActive (false);
	}

	private void LoadCharacterSelectData ()
	{
		characterSelectDataList = new List<CharacterSelectData> ();

		List<JSONObject> characterSelectDataJSONObjects = JSONUtilities.LoadJSON ("Scripts/CharacterSelect/Resources/Data/character_select_data")["characterSelectDataList"].list;
		foreach (JSONObject o in characterSelectDataJSONObjects)
		{
			CharacterSelectData tempCharacterSelectData = new CharacterSelectData ();

			tempCharacterSelectData.Deserialize (o);
			characterSelectDataList.Add (tempCharacterSelectData);

			// An entry whose id appears in Globals.unlocked gets locked = false; any other entry
			// keeps the value Deserialize gave it.
			if (Globals.unlocked != null)
			{
				foreach (string s in Globals.unlocked)
				{
					if (s == tempCharacterSelectData.id)
					{
						tempCharacterSelectData.locked = false;
						break;
					}
				}
			}
		}

		// Runs after the unlock pass, so the password handler sees the final locked flags.
		passwordHandler.DetermineIncludedKeys (characterSelectDataList);
	}

	private void CreateCharacterSelectBiplanes ()
	{
		characterSelectBiplanes = new List<CharacterSelectBiplane> ();
		foreach (CharacterSelectData characterSelectData in characterSelectDataList)
		{
			GameObject characterSelectGameObject = SpriteUtilities.CreatePrefab ("Prefabs/EmptySprite", transform);
			characterSelectGameObject.name = UIUtilities.ConvertFirstLetterToUpper (characterSelectData.id);
			CharacterSelectBiplane characterSelectBiplane = characterSelectGameObject.AddComponent<CharacterSelectBiplane> ();
			characterSelectBiplane.SetCharacterSelectData (characterSelectData);

			characterSelectBiplanes.Add (characterSelectBiplane);
		}
	}

	/// <summary>
	/// Starts on the entry whose stats id equals Globals.lastBeaten, otherwise on entry 0.
	/// lastBeaten is cleared on both paths, so it only steers the very next visit.
	/// </summary>
	private void DetermineFirstIndex ()
	{
		if (!string.IsNullOrEmpty (Globals.lastBeaten))
		{
			for (int i = 0; i < characterSelectDataList.Count; i++)
			{
				if (characterSelectDataList[i].statsData.id == Globals.lastBeaten)
				{
					SetIndex (i);

					Globals.lastBeaten = string.Empty;

					return;
				}
			}
		}

		Globals.lastBeaten = string.Empty;
		SetIndex (0);
	}

	/// <summary>
	/// An entry that is both locked and blockIfLocked is refused, leaving index, camera and panel
	/// unchanged. Otherwise the camera tweens to that entry's focus over 0.5 s and the panel shows
	/// it; the sound plays only for key presses.
	/// </summary>
	private void SetIndex (int value, bool playSfx = false)
	{
		if (characterSelectDataList[value].locked && characterSelectDataList[value].blockIfLocked)
		{
			return;
		}

		index = value;
		CharacterSelectData characterSelectData = characterSelectDataList[index];
		cameraHandler.Move (characterSelectData.focusPos, characterSelectData.focusRotation, 0.5f);
		characterSelectPanel.SetCharacterSelectData (characterSelectData);
		if (playSfx)
		{
			Audio.Instance.PlaySFX ("change");
		}

		RefreshButtons ();
	}

	/// <summary>
	/// Hides the left arrow on the first entry and the right arrow on the last. It also hides an
	/// arrow whose neighbour is locked with blockIfLocked: at index 2 of 5 with entry 3 blocking,
	/// left shows and right hides. The neighbour is only read when that arrow was just shown, so
	/// index - 1 and index + 1 stay in range.
	/// </summary>
	private void RefreshButtons ()
	{
		buttonLeft.SetActive (index > 0);
		buttonRight.SetActive (index < characterSelectDataList.Count - 1);

		if (buttonLeft.activeInHierarchy && characterSelectDataList[index - 1].locked && characterSelectDataList[index - 1].blockIfLocked)
		{
			buttonLeft.SetActive (false);
		}

		if (buttonRight.activeInHierarchy && characterSelectDataList[index + 1].locked && characterSelectDataList[index + 1].blockIfLocked)
		{
			buttonRight.SetActive (false);
		}
	}

	private void Update ()
	{
		if (!selecting)
		{
			return;
		}

		// A step onto a blocking neighbour is refused by SetIndex, so keys cannot move past it.
		if (Input.GetKeyUp (KeyCode.LeftArrow) || Input.GetKeyUp (KeyCode.Keypad4))
		{
			if (index > 0)
			{
				SetIndex (index - 1, true);
			}
		}

		if (Input.GetKeyUp (KeyCode.RightArrow) || Input.GetKeyUp (KeyCode.Keypad6))
		{
			if (index < characterSelectDataList.Count - 1)
			{
				SetIndex (index + 1, true);
			}
		}

		// A locked entry without blockIfLocked can be browsed but not confirmed.
		if (Input.GetButtonUp ("Fire1") || Input.GetButtonUp ("Fire2"))
		{
			if (characterSelectDataList[index].locked)
			{
				return;
			}

			Select ();
		}
	}

	/// <summary>
	/// Clears selecting first so no further input is handled, resets Globals.losses to 0, and
	/// stores the chosen stats. It then hands off to a SpriteAnimator that lifts the sprite to y 10
	/// over 3 s and calls HandleEventEndAnimation when done.
	/// </summary>
	private void Select ()
	{
		Audio.Instance.FadeMusic (-1);
		Audio.Instance.PlaySFX ("select");
		Audio.Instance.PlaySFX ("flight");

		selecting = false;
		buttonLeft.SetActive (false);
		buttonRight.SetActive (false);
		Globals.losses = 0;

		Globals.playerStatsData = characterSelectDataList[index].statsData;
		characterSelectBiplanes[index].Select ();

		DetermineFoesList ();

		characterSelectPanel.gameObject.SetActive (false);

		SpriteAnimator spriteAnimator = characterSelectBiplanes[index].gameObject.AddComponent<SpriteAnimator> ();
		spriteAnimator.OnEventEndAnimation += HandleEventEndAnimation;
		spriteAnimator.MoveYTo (10.0f, 3.0f);
	}

	/// <summary>
	/// Replaces Globals.foes with five fixed ids. VictoryPanel reads index 0 and removes it after
	/// each win, so this order is the fight order.
	/// </summary>
	private void DetermineFoesList ()
	{
		Globals.foes = new List<string> ();

		Globals.foes.Add ("ishigami");
		Globals.foes.Add ("chika");
		Globals.foes.Add ("shirogane");
		Globals.foes.Add ("kaguya");
		Globals.foes.Add ("hayasaka");
	}

	/// <summary>
	/// Destroys the selected sprite's object, then raises OnEventSelected if anything subscribed.
	/// </summary>
	private void HandleEventEndAnimation ()
	{
		Destroy (characterSelectBiplanes[index].gameObject);

		if (OnEventSelected != null)
		{
			OnEventSelected ();
		}
	}
}
