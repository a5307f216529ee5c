/*
 * Holds four edge values for an area, set either through its public fields or all at once with
 * SetBounds.
 */
using UnityEngine;

public class BoundaryChecker : MonoBehaviour 
{
	public float negativeX;
	public float positiveX;
	public float negativeY;
	public float positiveY;

	public void SetBounds(float negativeXValue, float positiveXValue, float negativeYValue, float positiveYValue)
	{
		this.negativeX = negativeXValue;
		this.positiveX = positiveXValue;
		this.negativeY = negativeYValue;
		this.positiveY = positiveYValue;
	}
};
