/*
 * Tweens a GameObject's local position, rotation or x and y scale with iTween. It raises
 * OnEventEndAnimation once every tween it has started has finished. Each tween start adds 1 to
 * animationQueue, and each completion calls EndAnimation, which takes 1 away. That lets several
 * tweens started together report as one.
 */
using UnityEngine;

public class SpriteAnimator : MonoBehaviour
{
	public delegate void EventEndAnimation();
	public event EventEndAnimation OnEventEndAnimation;

	/// <summary>
	/// Example: the intro starts four tweens on one animator, the count reaches 4, and the event
	/// fires only when the fourth finishes.
	/// </summary>
	protected int animationQueue;
	private Vector3 rotationVector;

	protected virtual void Awake()
	{
		// store rotation in vector3 to manipulate components, otherwise can start spinning after repeated transformation
		this.rotationVector = this.transform.rotation.eulerAngles;
	}

	public void MoveXTo(float targetX, float time = 0.4f)
	{
		this.animationQueue++;
		// iTween calls "UpdateMoveX" and "EndAnimation" by name through messages, so renaming
		// those private methods stops the tween without a compile error.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.transform.localPosition.x, "to", targetX, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateMoveX", "oncomplete", "EndAnimation"));
	}

	private void UpdateMoveX(float value)
	{
		Vector3 tempVector3 = this.transform.localPosition;
		tempVector3.x = value;
		this.transform.localPosition = tempVector3;
	}

	public void MoveYTo(float targetY, float time = 0.4f)
	{
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.transform.localPosition.y, "to", targetY, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateMoveY", "oncomplete", "EndAnimation"));
	}

	private void UpdateMoveY(float value)
	{
		Vector3 tempVector3 = this.transform.localPosition;
		tempVector3.y = value;
		this.transform.localPosition = tempVector3;
	}

	public void MoveDepthTo(float targetZ, float time = 0.4f)
	{
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.transform.localPosition.z, "to", targetZ, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateMoveDepth", "oncomplete", "EndAnimation"));
	}

	private void UpdateMoveDepth(float value)
	{
		Vector3 tempVector3 = this.transform.localPosition;
		tempVector3.z = value;
		this.transform.localPosition = tempVector3;
	}

	public void RotateXTo(float target, float time = 0.4f)
	{
		this.animationQueue++;
		// Starts from the stored rotationVector rather than the transform, so a target such as
		// -720 is reached by tweening the full amount.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRotateX(), "to", target, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRotateX", "oncomplete", "EndAnimation"));
	}

	public void RotateYTo(float target, float time = 0.4f)
	{
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRotateY(), "to", target, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRotateY", "oncomplete", "EndAnimation"));
	}

	public void RotateZTo(float target, float time = 0.4f)
	{
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.GetRotateZ(), "to", target, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateRotateZ", "oncomplete", "EndAnimation"));
	}

	private float GetRotateX()
	{
		return this.rotationVector.x;
	}

	private float GetRotateY()
	{
		return this.rotationVector.y;
	}

	private float GetRotateZ()
	{
		return this.rotationVector.z;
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

	private void UpdateRotateZ(float value)
	{
		this.rotationVector.z = value;
		this.transform.rotation = Quaternion.Euler(this.rotationVector);
	}

	public void ScaleTo(float target, float time = 0.4f)
	{
		this.animationQueue++;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", this.transform.localScale.x, "to", target, "time", time,
			"easetype", "easeInOutSine", "onupdate", "UpdateScale", "oncomplete", "EndAnimation"));
	}

	/// <summary>
	/// Only x and y are scaled; z keeps its current value.
	/// </summary>
	private void UpdateScale(float value)
	{
		Vector3 tempVector3 = this.transform.localScale;
		tempVector3.x = value;
		tempVector3.y = value;
		this.transform.localScale = tempVector3;
	}

	/// <summary>
	/// Counts as one finished animation, which may raise the end event, before the GameObject is
	/// destroyed.
	/// </summary>
	protected virtual void Destroy()
	{
		this.EndAnimation();
		Destroy(this.gameObject);
	}

	private void EndAnimation()
	{
		this.animationQueue--;
		// Each later completion at or below zero raises the event again.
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
};
