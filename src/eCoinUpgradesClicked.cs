/*
 * Switches the coin lab to the coins tab, unless the tutorial is running. In the tutorial it
 * reshows a hidden dialog and shows the progress indicator instead.
 */
using UnityEngine;

public class eCoinUpgradesClicked : MonoBehaviour {
	void OnClick() {
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
			}
			cTutorial.ProgressIndicator();
			return;
		}
		
		cCoinLab.SetTab(cCoinLab.UpgradeType.coins, false);
	}
}
