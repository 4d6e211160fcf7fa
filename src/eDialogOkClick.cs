/*
 * On click, tells cWheel that the prize dialog was closed.
 */
using UnityEngine;

public class eDialogOkClick : MonoBehaviour 
{
	private void OnClick()
	{
        cWheel.PrizeDialogClosed();
    }
}
