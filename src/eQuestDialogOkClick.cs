/*
 * OK button shared by the quest dialogs; it chooses its action from the parent object's tag. It
 * always restores jigsaw camera events to the UIQuest layer first. A bucksDialog sends the player
 * to the shop with the quest screen as the return target. A keysDialog hides itself and buys the
 * key type of the last tapped cell. A questLocked dialog is closed through cQuest, and any other
 * tag only restores the mask.
 */
using UnityEngine;

public class eQuestDialogOkClick : MonoBehaviour
{
    pQuestDialogReferences dlgRefs;

    public void Start()
    {
        dlgRefs = GameObject.Find("quest_card_dialogs_references").GetComponent<pQuestDialogReferences>();
    }

    void OnClick()
    {
        cQuest.refs.jigsawCam.eventReceiverMask = (1 << LayerMask.NameToLayer("UIQuest"));

        // If dialog is bucks dialog then redirect exe to shop for reveal cell.
        if(gameObject.transform.parent.gameObject.CompareTag("bucksDialog"))
        {
            // The quest is closed and both redirect values are set before SetUI, so they are
            // already in place when the shop opens.
            cQuest.OnClose();
            cUI.redirectOnCloseUI = cUI.UI.quest;
            gSimulation.isRedirectedToQuest = true;
            cUI.SetUI(cUI.UI.shop);
        }
        else if(gameObject.transform.parent.gameObject.CompareTag("keysDialog"))
        {
            NGUITools.SetActive(dlgRefs.keyDialog, false);
            NGUITools.SetActive(dlgRefs.blocker, false);

            // cellRevealedId is the 1-based id stored by eQuestCellClick, so id 3 reads
            // cellsList[2] of the current tier's card.
            int key = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;
            if(key == gConstants.kGoldenKey)
            {
                Debug.Log("Purchase Gold key....");
                cShop.Purchase(cMMSDK.ItemId.Key_Gold);
            }
            else if(key == gConstants.kSilverKey)
            { 
                Debug.Log("Purchase silver key....");
                cShop.Purchase(cMMSDK.ItemId.Key_Silver); 
            }else 
            {
                // Any key value other than golden or silver, bronze included, buys a bronze key.
                Debug.Log("Purchase bronze key....");
                cShop.Purchase(cMMSDK.ItemId.Key_Bronze);            
            }

            // Refresh the labels of quest card approriately.
            cQuestCard.RefreshLabels();
        }
        else if(gameObject.transform.parent.gameObject.CompareTag("questLocked"))
        {
            cQuest.CloseQuestDialog(gameObject);
        } 

    }
}
