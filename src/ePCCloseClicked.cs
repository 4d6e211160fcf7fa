/*
 * On click, returns to the main menu. During the tutorial it returns early in two cases: if the
 * tutorial dialog is hidden, it reshows the dialog and advances the indicator; otherwise it only
 * advances the indicator, unless the current step expects the prize-close button.
 */
using UnityEngine;

public class ePCCloseClicked : MonoBehaviour
{
    public void OnClick()
    {
        if (gPlayer.data.inTutorialMode)
        {
            if (!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
                return;
            }
            else if (cTutorial.currentDialog.btnClosePrizes)
            {
                /* do nothing */
            }
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        cUI.SetUI(cUI.UI.mainMenu);
    }
}
