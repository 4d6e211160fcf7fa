/*
 * Handles the hall of fame button. In tutorial mode it only reshows a hidden tutorial dialog and
 * calls ProgressIndicator. Otherwise it needs network reachability, shows the dialog and logs the
 * analytics event.
 */
using UnityEngine;

public class eHallOfFameClick : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.inTutorialMode)
        {
            if (!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
            }
            else
            {
                cTutorial.ProgressIndicator();
            }
            return;
        }
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            cHudDialogs.ShowInternetRequiredDlg();
            return;
        }
        cHudDialogs.ShowHallOfFameDialog();
        cAnalyticsInterface.LogMainHudEvent("HallOfFame");
    }
}
