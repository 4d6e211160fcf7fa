/*
 * On click, carries out the tutorial skip through cTutorial.
 */
using UnityEngine; 
 

public class eSkipConfirm : MonoBehaviour 
{ 
	private void OnClick()
	{ 
		cTutorial.SkipTutorialExec(); 
	}
}
