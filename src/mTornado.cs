/*
 * Tornado effect settings: sphere and push-collider scale and position, duration, destroy time,
 * sphere height and xRange.
 */
using UnityEngine;

//Tornado effect data structure
public struct mTornado 
{
	public Vector3 sphereScale;
	public Vector3 pushColliderScale;
	public float duration;
	public float destroytime;
	public float sphereHeight;
	public Vector3 pushColliderPosition;
	public float xRange;
}
