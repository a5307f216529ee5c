using UnityEngine;

/// <summary>
/// Counts down from its start and tells listeners when the count down is reached.
/// </summary>
public class Displayer : MonoBehaviour
{
	public delegate void EventCountDownReached ();
	public event EventCountDownReached OnEventCountDownReached;

	private float countDown = 3.0f;

	private void Update ()
	{
		if (countDown <= 0.0f)
		{
			return;
		}

		countDown -= Time.deltaTime;

		if (countDown <= 0.0f)
		{
			CountDownReached ();
		}
	}

	protected virtual void CountDownReached ()
	{
		if (OnEventCountDownReached != null)
		{
			OnEventCountDownReached ();
		}
	}
}
