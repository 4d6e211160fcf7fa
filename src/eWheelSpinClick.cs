/*
 * On click, spins the wheel unless a dialog or spin is on.
 */
using UnityEngine;

public class eWheelSpinClick : MonoBehaviour 
{
	private void OnClick()
	{
		if(cWheel.dialogOn || cWheel.spinOn)
		{
			return;
		}
		
        cWheel.DoSpin();
    }
}
