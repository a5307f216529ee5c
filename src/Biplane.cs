using UnityEngine;

/// <summary>
/// A pilot's plane sprite; the pilot's face, part of the sprite, shows a neutral, victory or defeat
/// expression.
/// </summary>
public class Biplane : MonoBehaviour
{
	/// <summary>
	/// Small planes use the small sprites, as in battle.
	/// </summary>
	public bool small = false;
	public SpriteRenderer spriteRenderer;
	public StatsData statsData;

	protected virtual void Awake ()
	{
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	public virtual void SetStatsData (StatsData value)
	{
		statsData = value;
		SwitchToNeutralExpression ();
	}

	public void SwitchToNeutralExpression ()
	{
		SwitchToExpression ("neutral");
	}

	public void SwitchToVictoryExpression ()
	{
		SwitchToExpression ("victory");
	}

	public void SwitchToDefeatExpression ()
	{
		SwitchToExpression ("defeat");
	}

	private void SwitchToExpression (string expression)
	{
		spriteRenderer.sprite = SpritesHandler.GetBiplane (statsData.id, small, expression);
	}
}
