using UnityEngine;
 
/// <summary>
/// Attaching this script to a camera will make it use the specified target as the viewport.
/// The easiest way to set this up is to create a plane, parent the camera to it, then attach
/// this script to the camera.
/// </summary>
 
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft, bottomRight;
	public float fullSize = 1f;
	
	Camera mCam;
	
	/// <summary>
	/// Cache the camera and fall back to the main camera as the source.
	/// </summary>
 
	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}
 
	/// <summary>
	/// Keep track of changes in the parent transform.
	/// </summary>
	
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 pos = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 pos2 = sourceCamera.WorldToScreenPoint(bottomRight.position);
			
			// Viewport values are normalized. Screen y grows upward, so the bottom-right corner
			// gives the y origin. Corners at (100,500) and (300,200) on a 1000x1000 screen give
			// (0.1, 0.2, 0.2, 0.3).
			Rect rect = new Rect(pos.x / Screen.width, pos2.y / Screen.height, (pos2.x - pos.x) / Screen.width, (pos.y - pos2.y) / Screen.height);
			// The orthographic size shrinks with the viewport height, so world units per pixel
			// stay the same.
			float size = fullSize * rect.height;
			
			// Assign only on a change, because this runs every frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
