using UnityEngine;


/// <summary>
/// Opens the shop from the coin lab and logs which button was used. During the tutorial the click
/// is blocked with the usual reshow and progress indicator.
/// </summary>
public class eShopRedirect : MonoBehaviour {
	public enum ButtonName {
		YellowTop,
		ViaDialog
	}
	public ButtonName buttonName;

	void OnClick() {
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
			}
			cTutorial.ProgressIndicator();
			return;
		}

		// Set before SetUI so that closing the shop returns to the coin lab. The panel offset is
		// also in place before the shop is shown.
		cUI.redirectOnCloseUI = cUI.UI.coinLab;
		cShop.panelOffset = 3656;
		cUI.SetUI(cUI.UI.shop);
		
		if (buttonName == ButtonName.YellowTop) {
			cAnalyticsInterface.LogPowerupsButtonsEvent("Powerups Get More Bucks","Get More Yellow Btn");
		} else {
			cAnalyticsInterface.LogPowerupsButtonsEvent("Powerups Get More Bucks","Get More Via Dialog");
		}
	}
}
