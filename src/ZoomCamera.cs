using UnityEngine;
using UnityEngine.SceneManagement;

public class ZoomCamera : MonoBehaviour
{
	private float startZoom;
	private float endZoom;

	public void ZoomTo (float targetZoom, float time = 1.0f)
	{
		startZoom = Camera.main.orthographicSize;
		endZoom = targetZoom;

		// Tweens 0 to 1 and blends from the size at start, so a zoom started mid-tween stops the
		// last one and begins where it was.
		iTween.Stop (gameObject, "value");
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", time, "easeType", "easeInOutExpo", "onupdate", "UpdateZoom", "oncomplete", "EndZoom"));
	}

	private void UpdateZoom (float percentage)
	{
		float zoomUpdate = startZoom + ((endZoom - startZoom) * percentage);
		Camera.main.orthographicSize = zoomUpdate;
	}

	private void EndZoom ()
	{
	}
}
