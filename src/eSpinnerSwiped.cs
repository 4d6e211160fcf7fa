/*
 * Turns a drag on the spinner into a spin. It takes the last UI camera hit, finds which quadrant
 * around the object's position the touch lies in, and spins only if the drag moves in the accepted
 * direction for that quadrant. Drags are ignored while a wheel dialog or spin is on.
 */
using UnityEngine;

public class eSpinnerSwiped : MonoBehaviour 
{
	public Camera inputCamera;
	public Transform bottomLeft;
	private Vector2 spinnerPos;
	private float spinnerRadius;
	private float inputX;
	private float inputY;
	private Vector2 touchPos;
	
	void OnEnable()
	{
		spinnerPos = gameObject.transform.position;
	}
		
	private void OnDrag(Vector2 touchDelta)
    {
		if(cWheel.dialogOn || cWheel.spinOn)
		{
			return;
		}
		
		touchPos = UICamera.lastHit.point;
		
		bool quadOne = false;
		bool quadTwo = false;
		bool quadThree = false;
		bool quadFour = false;
		
		// A touch exactly level with or in line with the center falls in no quadrant and never
		// triggers a spin.
		if( touchPos.x > spinnerPos.x && touchPos.y > spinnerPos.y)
			quadOne = true;
			
		if( touchPos.x < spinnerPos.x && touchPos.y > spinnerPos.y)
			quadTwo = true;
			
		if( touchPos.x < spinnerPos.x && touchPos.y < spinnerPos.y)
			quadThree = true;
			
		if( touchPos.x > spinnerPos.x && touchPos.y < spinnerPos.y)
			quadFour = true;
			
		bool spinTrigger = false;
		// In every quadrant the accepted motion is clockwise; e.g. at top-right the drag must move
		// right and down.
		if(quadOne && touchDelta.x > 0 && touchDelta.y < 0)
			spinTrigger = true;
			
		if(quadTwo && touchDelta.x > 0 && touchDelta.y > 0)
			spinTrigger = true;
			
		if(quadThree && touchDelta.x < 0 && touchDelta.y > 0)
			spinTrigger = true;
			
		if(quadFour && touchDelta.x < 0 && touchDelta.y < 0)
			spinTrigger = true;
			
		if(spinTrigger)
		{
			cWheel.DoSpin();
		}
    }
}
