/*
 * Tweens this object to a position with iTween over the given time using easeInOutExpo, then
 * raises OnEventPanComplete.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PanCamera : MonoBehaviour
{
	public delegate void EventPanComplete ();
	public event EventPanComplete OnEventPanComplete;

	public void PanTo (Vector3 pos, float time = 1.0f)
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", pos.x, "y", pos.y, "z", pos.z, "easeType", "easeInOutExpo", "time", time, "oncomplete", "EndPan"));
	}

	/// <summary>
	/// iTween calls this method by its name through oncomplete, so the name must match the string.
	/// </summary>
	private void EndPan ()
	{
		if (OnEventPanComplete != null)
		{
			OnEventPanComplete ();
		}
	}
}
