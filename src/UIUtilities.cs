/*
 * Static helpers for Unity UI objects: one instantiates a resource prefab under a parent and snaps
 * its RectTransform to that parent, and the rest set position, alpha, minimum layout size or color
 * on a GameObject, Image or Text.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UIUtilities : MonoBehaviour {
	public static GameObject CreatePrefab(string uri, Transform transformValue){
		// The loaded resource must be a GameObject or the cast fails; the position and both
		// offsets are then zeroed so the new rect's edges sit on its anchors inside the new
		// parent.
		GameObject newObj = (GameObject)Instantiate(Resources.Load(uri));
		newObj.transform.SetParent(transformValue);
		RectTransform rectTransform = newObj.GetComponent<RectTransform>();
		rectTransform.localPosition = new Vector3();
		rectTransform.offsetMin = new Vector2();
		rectTransform.offsetMax = new Vector2();
		SpriteUtilities.SetScale(newObj, 1, 1);
		return newObj;			
	}
	public static string ConvertFirstLetterToUpper(string value){
		// For "hello" this gives "Hello"; an empty string makes the first Substring call throw.
		return value.Substring(0, 1).ToUpper() + value.Substring(1);
	}
	public static void SetPosition(GameObject obj, float x, float y){
		RectTransform rectTransform = obj.GetComponent<RectTransform>();
		// The current position is copied and only x and y are replaced, so the z depth is kept.
		Vector3 position = rectTransform.localPosition;
		position.x = x;
		position.y = y;
		rectTransform.localPosition = position;
	}
	public static void SetPosition(Image image, float x, float y){
		RectTransform rectTransform = image.gameObject.GetComponent<RectTransform>();
		Vector3 position = rectTransform.localPosition;
		position.x = x;
		position.y = y;
		rectTransform.localPosition = position;
	}
	public static void SetPosition(Text text, float x, float y){
		RectTransform rectTransform = text.gameObject.GetComponent<RectTransform>();
		Vector3 position = rectTransform.localPosition;
		position.x = x;
		position.y = y;
		rectTransform.anchoredPosition = position;
	}	
	public static void SetAlpha(Image image, float value){
		Color colorValue = image.color;
		colorValue.a = value;
		image.color = colorValue;
	}
	public static void SetAlpha(Text text, float value){
		Color colorValue = text.color;
		colorValue.a = value;
		text.color = colorValue;
	}
	public static void SetMinSize(GameObject obj, float width, float height){
		LayoutElement layoutElement = obj.GetComponent<LayoutElement>();
		layoutElement.minWidth = width;
		layoutElement.minHeight = height;
	}
	public static void SetColor(Image image, string value){
		image.color = ColorUtilities.ConvertHexToColor(value);
	}
	public static void SetColor(Text text, string value){
		text.color = ColorUtilities.ConvertHexToColor(value);
	}
}
