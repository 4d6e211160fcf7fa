/*
 * Close button for a quest card. Outside the tutorial, or when the current tutorial step expects
 * this button (which fires the questCardClose trigger first), it shows the quest UI, hides the
 * card UI, closes the card and reopens the quest view, in that order. In any other tutorial state
 * it reshows the dialog or advances the indicator and stops.
 */
using UnityEngine;

public class eQuestCardCloseClick : MonoBehaviour
{
    pQuestReferences refs;

    void Start()
    {
        Input.multiTouchEnabled = true;
    }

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
            else if(cTutorial.currentDialog.btnQuestCardClose)
                cTutorial.TriggerCallback(cTutorial.Trigger.questCardClose);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        // The references are looked up by name on every click. If no active object is named
        // quest_references, Find returns null and GetComponent throws.
        pQuestReferences questRefs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
        NGUITools.SetActive(questRefs.questUI, true);
        NGUITools.SetActive(questRefs.questCardUI, false);
        cQuestCard.OnClose();
        cQuest.OnOpen();
    }
}
