/*
 * Moves the attached camera's field of view toward targetFOV on each ZoomIn call and back toward
 * the value captured at Start on each ZoomOut call, clamping at both ends.
 */
using UnityEngine;

public class AnimateFOV : MonoBehaviour
{
	public float speed = 3.0f;
	public float targetFOV = 30.0f;
	
	private Camera cam;
	private float defaultFOV;
	
	void Start()
	{
		cam = GetComponent<Camera>();
		defaultFOV = cam.fov;
	}
		
	public void ZoomIn()
	{
		float delta = -1.0f * speed * Time.deltaTime;
		
		// A step never overshoots: with speed 3 and a 0.1 s frame, delta is -0.3, and the value is
		// clamped to targetFOV.
		if(cam.fov + delta < targetFOV)
		{
			cam.fov = targetFOV;
		}
		else
			cam.fov += (delta);
		
	}
	
	public void ZoomOut()
	{
		float delta = speed * Time.deltaTime;
		
		if(cam.fov + delta > defaultFOV)
		{
			cam.fov = defaultFOV;
		}
		else
			cam.fov += (delta);
		
	}
	
	public void Reset()
	{
		cam.fov = defaultFOV;
	}
}
