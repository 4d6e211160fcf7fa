using UnityEngine;

//*************************************************************************************************
//eoPlusOneUpdate.cs
//Written: June 1, 2013
//This script is attached to every PlusOne burst that plays on the Hud when a coin is played. This
//script is reponsible for starting the movement and receiving a signal to auto kill itself when
//it has floated off the hud.
//*************************************************************************************************
public class ePlusOneUpdate : MonoBehaviour
{
	UIAnchor anchor;
	bool floatUp = false;

	
	void Start() 
	{
		anchor = GetComponent<UIAnchor>();
	}
	
	void Update() 
	{
		if(floatUp)
		{
			// Stops once the offset passes 1, after one more 0.01 step. This Update only moves the
			// object and never destroys it.
			if (anchor.relativeOffset.y > 1f)
				floatUp = false;
			
			// The step is per frame, so the float speed depends on frame rate.
			anchor.relativeOffset.y += 0.01f;
		}
	}
	
	//There is only one public function and all it does is initialize the movement.
	public void FloatUp()
	{
		// Restarts the float from below the anchor on every call.
		anchor.relativeOffset.y = -0.3f;
		floatUp = true;
	}
}
