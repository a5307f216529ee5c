using UnityEngine;

/// <summary>
/// Shakes its object about where it stood for half a second, then puts it back and tells listeners.
/// </summary>
public class Shaker : MonoBehaviour
{
	public delegate void EventEndShake ();
	public event EventEndShake OnEventEndShake;

	private float shakeTime = 0.5f;
	private float shakeCount = 0.0f;
	private float shakeDistance = 0.3f;

	private Vector3 startPosition;

	private void Start ()
	{
		startPosition = transform.localPosition;
	}

	private void Update ()
	{
		shakeCount += Time.deltaTime;

		if (shakeCount < shakeTime)
		{
			SpriteUtilities.SetPosition (gameObject, startPosition.x + Random.Range (-shakeDistance, shakeDistance), startPosition.y + Random.Range (-shakeDistance, shakeDistance));
			return;
		}

		transform.localPosition = startPosition;
		// Removed before telling, so the end is told once.
		Destroy (this);

		if (OnEventEndShake != null)
		{
			OnEventEndShake ();
		}
	}
}
