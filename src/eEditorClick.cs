/*
 * On click, switches the active UI screen to playerEditor through cUI.
 */
using UnityEngine;

public class eEditorClick : MonoBehaviour {
	
	void OnClick()
    {
        cUI.SetUI(cUI.UI.playerEditor);
    }
}
