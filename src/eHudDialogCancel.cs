/*
 * Cancel button for HUD dialogs. It clears the completion flag that matches the open dialog. For a
 * set reward in tutorial mode it fires the rewardOkTapped trigger.
 */
using UnityEngine;

public class eHudDialogCancel : MonoBehaviour
{
    void OnClick()
    {
        if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.recipeComplete)
        {
            gSimulation.isRecipeCompleted = false;
            cHudDialogs.CancelDialogType(mHudDialogs.DialogId.recipeComplete);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.setReward)
        {
            gSimulation.isPrizeSetCompleted = false;
            if (gPlayer.data.inTutorialMode)
            {
                cTutorial.TriggerCallback(cTutorial.Trigger.rewardOkTapped);
            }
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.hallofFameLogin)
        {
        }
        // This runs for every dialog id, including those without a branch above.
        cHudDialogs.CloseDialog();
    }
}
