// Stand-in for Unity's RectTransform: a Transform of UI objects.
namespace UnityEngine;

/// <summary>
/// A UI object's Transform; anchoredPosition is localPosition's x and y.
/// </summary>
public class RectTransform : Transform
{
	public Vector2 offsetMin;
	public Vector2 offsetMax;

	public Vector2 anchoredPosition
	{
		get
		{
			return localPosition;
		}
		set
		{
			localPosition = new Vector3 (value.x, value.y, localPosition.z);
		}
	}
}
