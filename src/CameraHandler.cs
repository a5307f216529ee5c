using UnityEngine;

/// <summary>
/// Moves the camera it sits on to a position and rotation, through PanCamera and RotateCamera.
/// </summary>
public class CameraHandler : MonoBehaviour
{
	private PanCamera panCamera;
	private RotateCamera rotateCamera;

	private void Awake ()
	{
		panCamera = gameObject.AddComponent<PanCamera> ();
		rotateCamera = gameObject.AddComponent<RotateCamera> ();
	}

	public void Move (Vector3 pos, Vector3 rotation, float time)
	{
		panCamera.PanTo (pos, time);
		rotateCamera.RotateTo (rotation, time);
	}
}
