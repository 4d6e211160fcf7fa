/*
 * Opens the quest screen from the main HUD and logs a Quests analytics event. In the tutorial it
 * uses the same gate as the other buttons: reshow or advance and stop, unless the step expects
 * this button. Outside the tutorial, an active power-up blocks the tap and plays the
 * tutorial-progress sound instead.
 */
using UnityEngine;

public class eQuestClicked : MonoBehaviour
{
    void OnClick()
    {
        if(gPlayer.data.inTutorialMode)
        {
            if(!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
                return;
            }
            else if(cTutorial.currentDialog.btnQuest)
                cTutorial.TriggerCallback(cTutorial.Trigger.questTap);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }
        else if(cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

        cUI.SetUI(cUI.UI.quest);

        // Analytics
        cAnalyticsInterface.LogMainHudEvent("Quests");
    }
}
