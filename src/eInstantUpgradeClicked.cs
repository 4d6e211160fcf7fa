using UnityEngine;

/// <summary>
/// Runs a chip instant upgrade for the slot given by the pButtonIndex on this object.
/// </summary>
public class eInstantUpgradeClicked : MonoBehaviour {
	void OnClick() {
		int index = gameObject.GetComponent<pButtonIndex>().index;

		// In the tutorial, the click goes through only when the active dialog allows instant
		// upgrade and the index is 6. It then fires the tutorial trigger and still runs the
		// upgrade.
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			}
			
			if (cTutorial.currentDialog.btnInstantUpgrade && index == 6) {
				cTutorial.TriggerCallback(cTutorial.Trigger.instantUpgradeTapped);
			} else {
				cTutorial.ProgressIndicator();
				return;
			}
		}

		cCoinLab.DoInstantUpgrade(index, mRecipeCompleteDialogInfo.UpgradeType.chip);
	}
}
