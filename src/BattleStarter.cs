using UnityEngine;
using UnityEngine.UI;

// Battle intro code, move player and foe portraits into view then spin them out of the scene

public class BattleStarter : MonoBehaviour
{
	public delegate void EventStartBattle();

	public event EventStartBattle OnEventStartBattle;

	private GameObject playerImageGameObject;
	private GameObject foeImageGameObject;
	private SpriteAnimator playerImageSpriteAnimator;
	private SpriteAnimator foeImageSpriteAnimator;

	private void Awake()
	{
		this.playerImageGameObject = this.transform.Find("Canvas/PlayerImage").gameObject;
		this.foeImageGameObject = this.transform.Find("Canvas/FoeImage").gameObject;

		// deactivated at the start, as one is loaded do not want artefact affects when entering battle, e.g. skewed player image flashes on screen for a frame
		this.playerImageGameObject.SetActive(false);
		this.foeImageGameObject.SetActive(false);

		// Starts 1300 units off each side, then slides to ±150 in StartBattle.
		SpriteUtilities.SetPosition(this.playerImageGameObject, -1300f, 0f);
		SpriteUtilities.SetPosition(this.foeImageGameObject, 1300f, 0f);

		// uses portrait images from globals, not biplane sprites
		this.playerImageGameObject.GetComponent<Image>().sprite = SpritesHandler.GetPortrait(Globals.playerStatsData.id);
		// The foe is taken from Globals.foes[0], matching the biplane set up in Battle.
		this.foeImageGameObject.GetComponent<Image>().sprite = SpritesHandler.GetPortrait(Globals.dictStatsData[Globals.foes[0]].id); 
	}

	public void StartBattle()
	{
		Audio.Instance.PlaySFX("battle");

		// reactivated here when starting battle to avoid pop-in artefacts
		this.playerImageGameObject.SetActive(true);
		this.foeImageGameObject.SetActive(true);

		// move into view in battle panels
		this.playerImageSpriteAnimator = this.playerImageGameObject.AddComponent<SpriteAnimator>();
		// Only the player animator is listened to; both tweens use the same time, so the foe
		// finishes at the same moment.
		this.playerImageSpriteAnimator.OnEventEndAnimation += this.HandleEventEndAnimation;
		this.foeImageSpriteAnimator = this.foeImageGameObject.AddComponent<SpriteAnimator>();

		var time = 0.5f;
		this.playerImageSpriteAnimator.MoveXTo(-150, time);
		this.foeImageSpriteAnimator.MoveXTo(+150, time);
	}

	private void HandleEventEndAnimation()
	{
		// Unsubscribed first, so this phase runs only once when the slide-in ends.
		this.playerImageSpriteAnimator.OnEventEndAnimation -= this.HandleEventEndAnimation;

		var time = 0.5f;
		this.playerImageSpriteAnimator.OnEventEndAnimation += this.EndBattleStarter;
		// Four tweens on one animator; EndBattleStarter fires only after all four finish.
		this.playerImageSpriteAnimator.RotateXTo(-720, time);
		this.playerImageSpriteAnimator.MoveXTo(-1300, time);
		this.playerImageSpriteAnimator.MoveYTo(-900, time);
		this.playerImageSpriteAnimator.ScaleTo(3f, time);

		this.foeImageSpriteAnimator.MoveXTo(+1300, time);
		this.foeImageSpriteAnimator.MoveYTo(+900, time);
		this.foeImageSpriteAnimator.RotateXTo(+720, time);
		this.foeImageSpriteAnimator.ScaleTo(3f, time);
	}

	private void EndBattleStarter()
	{
		// inform battle that battle is starting so that it can be activated after moving
		if (this.OnEventStartBattle != null)
		{
			// Raised before Destroy, because Battle unsubscribes and clears its reference in the
			// handler.
			this.OnEventStartBattle();
		}

		this.playerImageSpriteAnimator.OnEventEndAnimation -= this.EndBattleStarter;

		Destroy(this.playerImageGameObject);
		Destroy(this.foeImageGameObject);
		Destroy(this); // destroy this battle starter script
	}
};
