// Stand-in for Unity's Camera: only its orthographic size, and the main camera.
namespace UnityEngine;

/// <summary>
/// A camera; main is the first one made that is not destroyed.
/// </summary>
public class Camera : Component
{
	public float orthographicSize = 5;

	public static Camera main
	{
		get
		{
			return (Camera)Engine.all.Find (c => c is Camera);
		}
	}
}
