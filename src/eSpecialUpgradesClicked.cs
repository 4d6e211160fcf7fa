using UnityEngine;

/// <summary>
/// Switches the coin lab to the special tab, unless the tutorial is running. In the tutorial it
/// reshows a hidden dialog and shows the progress indicator instead.
/// </summary>
public class eSpecialUpgradesClicked : MonoBehaviour {
	void OnClick() {

		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
			}
			cTutorial.ProgressIndicator();
			return;
		}

		cCoinLab.SetTab(cCoinLab.UpgradeType.special, false);
	}
}
