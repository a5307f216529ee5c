/*
 * Static helpers that change one or two parts of an object's local position, depth or local scale
 * and leave the others as they were, plus a prefab loader and a world Z rotation setter.
 */
using UnityEngine;

/// <summary>
/// Static helpers for sprite objects' local position, depth, scale and rotation; the MonoBehaviour
/// base is what gives access to Instantiate.
/// </summary>
public class SpriteUtilities : MonoBehaviour
{
	/// <summary>
	/// Instantiates the prefab under the parent, at local 0, 0, 0.
	/// </summary>
	public static GameObject CreatePrefab (string uri, Transform transformValue)
	{
		// Resources.Load returns an untyped Object, so the copy is cast to GameObject.
		GameObject newObj = (GameObject)Instantiate (Resources.Load (uri));
		newObj.transform.SetParent (transformValue);
		// Set after parenting, so the zero is relative to the parent.
		newObj.transform.localPosition = new Vector3 ();
		return newObj;
	}

	public static void SetPosition (GameObject obj, float x, float y)
	{
		// Vector3 is a struct, so a part of the copy is changed and the whole vector written back;
		// assigning to localPosition.x directly does not compile.
		Vector3 position = obj.transform.localPosition;
		position.x = x;
		position.y = y;
		obj.transform.localPosition = position;
	}

	public static void SetPositionX (GameObject obj, float x)
	{
		Vector3 position = obj.transform.localPosition;
		position.x = x;
		obj.transform.localPosition = position;
	}

	public static void SetPositionY (GameObject obj, float y)
	{
		Vector3 position = obj.transform.localPosition;
		position.y = y;
		obj.transform.localPosition = position;
	}

	public static void SetDepth (GameObject obj, float z)
	{
		Vector3 position = obj.transform.localPosition;
		position.z = z;
		obj.transform.localPosition = position;
	}

	public static void SetScale (GameObject obj, float x, float y)
	{
		Vector3 scale = obj.transform.localScale;
		scale.x = x;
		scale.y = y;
		obj.transform.localScale = scale;
	}

	public static void SetScaleX (GameObject obj, float x)
	{
		Vector3 scale = obj.transform.localScale;
		scale.x = x;
		obj.transform.localScale = scale;
	}

	public static void SetRotationZ (GameObject obj, float z)
	{
		// Unlike the position helpers this uses the world rotation, keeping its X and Y angles.
		Vector3 rotation = obj.transform.rotation.eulerAngles;
		rotation.z = z;
		obj.transform.rotation = Quaternion.Euler (rotation);
	}
}
