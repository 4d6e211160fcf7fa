/*
 * On click, shows the tutorial's skip confirmation dialog.
 */
using UnityEngine; 

public class eSkipTapped : MonoBehaviour 
{
	private void OnClick()
	{ 
		cTutorial.ShowSkipDialog();  
	}
	
}
