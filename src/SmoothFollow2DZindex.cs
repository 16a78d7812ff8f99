/*
 * Each frame, eases the object's z toward the target's z minus distance and its y toward the
 * target's y plus height with SmoothDamp, leaving x unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2DZindex : MonoBehaviour 
{
	public Transform target;
	public float smoothTime;
	public float distance;
	public float hieght;

	private Transform thisTransform;
	/// <summary>
	/// SmoothDamp keeps the z and y rates here between frames.
	/// </summary>
	private Vector3 velocity;

	public SmoothFollow2DZindex()
	{
		this.smoothTime = 0.3f;
		this.distance = 3.5f;
		this.hieght = 3.5f;
	}

	public virtual void Start()
	{
		this.thisTransform = this.transform;
	}

	public virtual void Update()
	{
		// With target z 10 and distance 3.5, the goal z is 6.5.
		float newZ = Mathf.SmoothDamp(this.thisTransform.position.z, this.target.position.z - this.distance, ref this.velocity.z, this.smoothTime);
		Vector3 zPosition = this.thisTransform.position;
		zPosition.z = newZ;
		this.thisTransform.position = zPosition;
		float newY = Mathf.SmoothDamp(this.thisTransform.position.y, this.target.position.y + this.hieght, ref this.velocity.y, this.smoothTime);
		Vector3 yPosition = this.thisTransform.position;
		yPosition.y = newY;
		this.thisTransform.position = yPosition;
	}

	public virtual void DisableSelf()
	{
		this.enabled = false;
	}
}
