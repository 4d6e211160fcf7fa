/*
 * Quest close button. After the usual tutorial gate, which fires the questClose trigger when the
 * step expects it, it calls cQuest.OnClose and then switches to the main menu.
 */
using UnityEngine;

public class eQuestCloseClick : MonoBehaviour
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
            else if(cTutorial.currentDialog.btnQuestClose)
                cTutorial.TriggerCallback(cTutorial.Trigger.questClose);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        cQuest.OnClose();
        cUI.SetUI(cUI.UI.mainMenu);
    }
}
