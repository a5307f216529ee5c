using UnityEngine;

/// <summary>
/// End of a battle: the loser tilts and falls below the field with a defeat face, the winner shows
/// a victory face; listeners are told when the fall ends.
/// </summary>
public class BattleEnd : MonoBehaviour
{
	public delegate void EventEnd ();
	public event EventEnd OnEventEnd;

	private float fallY = -20.0f;
	private float fallTime = 1.5f;

	private SpriteAnimator spriteAnimator;

	public void SetLoserBiplane (BattleBiplane value, float xOffset, float rotationOffset)
	{
		value.SwitchToDefeatExpression ();

		spriteAnimator = value.gameObject.AddComponent<SpriteAnimator> ();
		spriteAnimator.OnEventEndAnimation += HandleEventEndAnimation;
		spriteAnimator.RotateZTo (rotationOffset, fallTime);
		spriteAnimator.MoveXTo (value.transform.localPosition.x + xOffset, fallTime);
		spriteAnimator.MoveYTo (fallY, fallTime);
	}

	public void SetWinnerBiplane (BattleBiplane value)
	{
		value.SwitchToVictoryExpression ();
	}

	private void HandleEventEndAnimation ()
	{
		spriteAnimator.OnEventEndAnimation -= HandleEventEndAnimation;

		if (OnEventEnd != null)
		{
			OnEventEnd ();
		}
	}
}
