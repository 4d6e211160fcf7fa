/*
 * Returns the UI to the main menu. During the tutorial this happens only when the active dialog
 * allows closing power-ups; otherwise the click reshows the dialog or shows the progress
 * indicator.
 */
using UnityEngine;

public class eLabCloseClick : MonoBehaviour {
	void OnClick() {
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			}
			
			if (!cTutorial.currentDialog.btnClosePowerUps) {
				cTutorial.ProgressIndicator();
				return;
			}
		}
		
		cUI.SetUI (cUI.UI.mainMenu);
	}
}
