/*
 * Tweens this object's rotation to the given angles with iTween using easeInOutExpo, then raises
 * OnEventRotateComplete. iTween reaches EndRotate by its name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RotateCamera : MonoBehaviour
{
	public delegate void EventRotateComplete ();
	public event EventRotateComplete OnEventRotateComplete;

	public void RotateTo (Vector3 pos, float time = 1.0f)
	{
		iTween.RotateTo (gameObject, iTween.Hash ("x", pos.x, "y", pos.y, "z", pos.z, "easeType", "easeInOutExpo", "time", time, "oncomplete", "EndRotate"));
	}

	private void EndRotate ()
	{
		if (OnEventRotateComplete != null)
		{
			OnEventRotateComplete ();
		}
	}
}
