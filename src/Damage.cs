/*
 * Adds a Shaker to its own object and destroys the object once the shake reports that it has
 * ended.
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
	private Shaker shaker;

	private void Awake ()
	{
		shaker = gameObject.AddComponent<Shaker> ();
	}

	private void OnEnable ()
	{
		shaker.OnEventEndShake += HandleEventEndShake;
	}

	private void OnDisable ()
	{
		shaker.OnEventEndShake -= HandleEventEndShake;
	}

	private void HandleEventEndShake ()
	{
		Destroy (gameObject);
	}
}
