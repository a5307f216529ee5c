/*
 * Tweens a UI element's image alpha, CanvasGroup alpha, rotation, position and scale with iTween.
 * Each public tween adds 1 to animationQueue and arranges exactly one EndAnimation call. Methods
 * that tween two axes start two tweens but attach the completion only to the second.
 * OnEventEndSubAnimation fires on every completion. OnEventEndAnimation fires only when the count
 * drops to zero or below. A fade-out can end by destroying the whole GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAnimator : MonoBehaviour
{
	// event system to inform other scripts when animations end
	public delegate void EventEndAnimation();
	public event EventEndAnimation OnEventEndAnimation;
	public delegate void EventEndSubAnimation();
	/// <summary>
	/// Fires on each completed tween, before the count is reduced.
	/// </summary>
	public event EventEndSubAnimation OnEventEndSubAnimation;

	protected CanvasGroup canvasGroup;
	protected Image image;
	protected int animationQueue;
	private RectTransform rectTransform;
	private Vector3 rotationVector;

	protected virtual void Awake()
	{
		if (this.gameObject.GetComponent<CanvasGroup>() == null)
		{
			// Fades depend on a CanvasGroup, so one is added when missing.
			this.gameObject.AddComponent<CanvasGroup>();
		}

		this.canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
		this.image = this.gameObject.GetComponent<Image>();

		// store rotation in vector3 to manipulate components, otherwise can start spinning after repeated transformation
		this.rotationVector = this.transform.rotation.eulerAngles;
		this.rectTransform = this.transform.GetComponent<RectTransform>();
	}

	// tween alpha of the image
	public void AlphaTo(float target, float time = 0.4f)
	{
		this.animationQueue++;
		// Starts from the Image colour's alpha, so this tween needs an Image component on the same
		// GameObject.
		var alpha = this.image.color.a;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", alpha, "to", target, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateAlpha", "oncomplete", "EndAnimation"));
	}

	private void UpdateAlpha(float value)
	{
		UIUtilities.SetAlpha(this.image, value);
	}

	// fades are performed with the canvas group, different from the regular sprite alpha tween
	public virtual void FadeIn(float time = 3f, bool forceAlpha = true)
	{
		// force alpha to transparent before fading in
		if (forceAlpha)
		{
			// With forceAlpha false, the fade starts from the current group alpha instead.
			this.canvasGroup.alpha = 0;
		}
		this.CanvasGroupAlphaTo(1f, time, false);
	}

	public virtual void FadeOut(float time = 3f, bool destroy = false)
	{
		this.CanvasGroupAlphaTo(0f, time, destroy);
	}

	public void CanvasGroupAlphaTo(float target, float time = 0.4f, bool destroy = false)
	{
		this.animationQueue++;
		var alpha = this.canvasGroup.alpha;
		if (destroy)
		{
			// The "Destroy" completion also calls EndAnimation, so the count stays balanced when
			// the object is removed.
			iTween.ValueTo(this.gameObject, iTween.Hash("from", alpha, "to", target, "time", time,
				"easetype", "easeInOutSine", "onupdate", "UpdateCanvasGroupAlpha", "oncomplete", "Destroy"));
		}
		else
		{
			iTween.ValueTo(this.gameObject, iTween.Hash("from", alpha, "to", target, "time", time,
				"easetype", "easeInOutSine", "onupdate", "UpdateCanvasGroupAlpha", "oncomplete", "EndAnimation"));
		}
	}

	private void UpdateCanvasGroupAlpha(float value)
	{
		this.canvasGroup.alpha = value;
	}

	// rotation x and y, not z (for 2d)
	public void RotateTo(float targetX, float targetY, float time = 0.4f)
	{
		// Example: two tweens run with one increment; only the y tween's completion calls
		// EndAnimation, so the count goes from 1 back to 0.
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRotateX(), "to", targetX, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRotateX"));

		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRotateY(), "to", targetY, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRotateY", "oncomplete", "EndAnimation"));
	}

	private float GetRotateX()
	{
		return this.rotationVector.x;
	}

	private float GetRotateY()
	{
		return this.rotationVector.y;
	}

	private void UpdateRotateX(float value)
	{
		this.rotationVector.x = value;
		this.transform.rotation = Quaternion.Euler(this.rotationVector);
	}

	private void UpdateRotateY(float value)
	{
		this.rotationVector.y = value;
		this.transform.rotation = Quaternion.Euler(this.rotationVector);
	}

	// move to target x and y
	public void MoveTo(float targetX, float targetY, float time = 0.4f)
	{
		// Same pairing as RotateTo: one increment, completion only on the y tween.
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetMoveX(), "to", targetX, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateMoveX"));

		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetMoveY(), "to", targetY, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateMoveY", "oncomplete", "EndAnimation"));
	}

	private float GetMoveX()
	{
		return this.rectTransform.localPosition.x;
	}

	private float GetMoveY()
	{
		return this.rectTransform.localPosition.y;
	}

	private void UpdateMoveX(float value)
	{
		// Converting to Vector2 and back sets the local z position to 0 on each update.
		var tempVector2 = (Vector2)rectTransform.localPosition;
		tempVector2.x = value;
		rectTransform.localPosition = tempVector2;
	}

	private void UpdateMoveY(float value)
	{
		var tempVector2 = (Vector2)rectTransform.localPosition;
		tempVector2.y = value;
		rectTransform.localPosition = tempVector2;
	}

	// scale
	public void ScaleTo(float targetX, float targetY, float time = 0.4f)
	{
		// Same pairing as RotateTo: one increment, completion only on the y tween.
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRectScaleX(), "to", targetX, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRectScaleX"));

		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRectScaleY(), "to", targetY, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRectScaleY", "oncomplete", "EndAnimation"));
	}

	private float GetRectScaleX()
	{
		return this.rectTransform.localScale.x;
	}

	private float GetRectScaleY()
	{
		return this.rectTransform.localScale.y;
	}

	private void UpdateScale(float value)
	{
		SpriteUtilities.SetScale(this.gameObject, value, value);
	}

	private void UpdateRectScaleX(float value)
	{
		var tempVector2 = (Vector2)this.rectTransform.localScale;
		tempVector2.x = value;
		this.rectTransform.localScale = tempVector2;
	}

	private void UpdateRectScaleY(float value)
	{
		var tempVector2 = (Vector2)this.rectTransform.localScale;
		tempVector2.y = value;
		this.rectTransform.localScale = tempVector2;
	}

	// used as the oncomplete callback of a fade out, ends the animation and destroys the game object
	protected virtual void Destroy()
	{
		this.EndAnimation();
		Destroy(this.gameObject);
	}

	private void EndAnimation()
	{
		// inform listeners that a single animation has completed
		if (this.OnEventEndSubAnimation != null)
		{
			this.OnEventEndSubAnimation();
		}

		// when no animation are remaining in the queue, send event up
		this.animationQueue--;
		// Each completion past zero raises the event again.
		if (this.animationQueue <= 0)
		{
			this.SendEventEndAnimation();
		}
	}

	protected virtual void SendEventEndAnimation()
	{
		if (this.OnEventEndAnimation != null)
		{
			this.OnEventEndAnimation();
		}
	}

	public bool GetAnimating()
	{
		return this.animationQueue > 0;
	}

	public float GetAlpha()
	{
		// Returns the CanvasGroup alpha, not the Image alpha that AlphaTo tweens.
		return this.canvasGroup.alpha;
	}
};
