using UnityEngine;

/// <summary>
/// Starts research for the slot given by pButtonIndex. During the tutorial the click only reshows a
/// hidden dialog and shows the progress indicator.
/// </summary>
public class eResearchBtnClicked : MonoBehaviour {
	void OnClick() {
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
			}
			cTutorial.ProgressIndicator();
			return;
		}
		
		int index = gameObject.GetComponent<pButtonIndex>().index;
		cCoinLab.StartResearch(index);
	}
}
