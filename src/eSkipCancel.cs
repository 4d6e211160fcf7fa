/*
 * On click, hides the tutorial's skip dialog.
 */
using UnityEngine; 

public class eSkipCancel : MonoBehaviour 
{ 
	private void OnClick()
	{
		cTutorial.HideSkipDialog();
	}
}
