/*
 * Runs the victory sequence for the current player: Awake records the player's id as last beaten,
 * adds it once to the beaten list, puts the victory portrait on a hidden canvas and gives the
 * biplane its stats. After StartAnimation, Update waits out a delay and then chains two
 * SpriteAnimator moves through the end-animation event; the biplane is then destroyed, the canvas
 * is shown and restart input raises OnEventRestart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Victory : MonoBehaviour {
	public delegate void EventRestart();
	public event EventRestart OnEventRestart;

	GameObject biplaneObj;
	private float moveDelay = 2.5f;
	private float moveDelayCount;
	private bool moveDelayReady;
	private bool restartReady;
	SpriteAnimator spriteAnimator;
	GameObject canvas;

	private void Awake(){
		Globals.lastBeaten = Globals.playerStatsData.id;
		AddToBeaten();
		SetUpCanvas();
		SetUpBiplane();
	}
	private void AddToBeaten(){
		
		// The list is created on first use, and the loop skips the add when the id is already
		// there, so repeated wins leave one entry.
		if (Globals.beaten == null) Globals.beaten = new List<string>();

		foreach(string value in Globals.beaten) {
			if (value == Globals.playerStatsData.id) return;
		}
		Globals.beaten.Add(Globals.playerStatsData.id);
	}
	private void SetUpCanvas(){
		//portrait
		Transform tempObj = transform.Find("Canvas/Portrait/Portrait");
		Image image = tempObj.GetComponent<Image>();
		image.sprite = SpritesHandler.GetVictoryPortrait( Globals.playerStatsData.id );

		//canvas
		tempObj = transform.Find("Canvas");
		canvas = tempObj.gameObject;
		canvas.SetActive(false);
	}
	private void SetUpBiplane(){
		Transform tempObj = transform.Find("Biplane");
		biplaneObj = tempObj.gameObject;
		Biplane biplane = biplaneObj.AddComponent<Biplane>();
		biplane.SetStatsData( Globals.playerStatsData );
		biplane.SwitchToVictoryExpression();
	}
	private void Update () {

		// RESTART EVENT

		if (Input.GetButtonUp("Fire1") || Input.GetKeyUp("j")){
			// This stays false until CompleteAnimation, so presses during the animation are
			// ignored; clearing it first means one press raises the event only once.
			if (restartReady){
				restartReady = false;
				canvas.SetActive(false);
				Audio.Instance.PlaySFX( "select" );
				if (OnEventRestart != null) OnEventRestart();
			}
		}

		// MOVE DELAY

		if (!moveDelayReady) return;

		moveDelayCount += Time.deltaTime;
		// Counting begins only after StartAnimation, and Time.deltaTime is in seconds, so the move
		// starts once more than 2.5 seconds have passed.
		if (moveDelayCount > moveDelay){

			moveDelayReady = false;
			if (biplaneObj == null) return;

			spriteAnimator = biplaneObj.AddComponent<SpriteAnimator>();
			spriteAnimator.OnEventEndAnimation += HandleEventEndAnimation;

			Biplane biplane = biplaneObj.GetComponent<Biplane>();
			biplane.SwitchToNeutralExpression();

			spriteAnimator.MoveXTo(40, 2);
		}
	}
	private void HandleEventEndAnimation(){
		
		// The handler removes itself before adding CompleteAnimation, so the next end event
		// reaches only CompleteAnimation.
		spriteAnimator.OnEventEndAnimation -= HandleEventEndAnimation;

		SpriteUtilities.SetScaleX(biplaneObj, -1);
		SpriteUtilities.SetDepth(biplaneObj, 25);
		SpriteUtilities.SetRotationZ(biplaneObj, -10);
		SpriteUtilities.SetPosition(biplaneObj, 40, -7.5f);

		Audio.Instance.PlaySFX( "fall" );

		spriteAnimator.OnEventEndAnimation += CompleteAnimation;

		float time = 1.5f;
		spriteAnimator.MoveXTo(-40, time);
		spriteAnimator.MoveYTo(7.5f, time);
	}
	private void CompleteAnimation(){
		canvas.SetActive(true);
		restartReady = true;
		spriteAnimator.OnEventEndAnimation -= CompleteAnimation;
		Destroy(biplaneObj);
	}
	public void StartAnimation(){
		moveDelayReady = true;
	}
}
