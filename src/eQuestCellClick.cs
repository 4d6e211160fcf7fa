/*
 * Handles a tap on one quest-card cell. Start binds the cell data for cellId in the current tier's
 * card and picks the key sprite from the cell's key type. On click, after the tutorial gate, it
 * records the tapped cell in cQuestCard and turns off jigsaw camera events. It then reveals the
 * cell if the player has enough bonus coins, bucks or prizes, and otherwise opens the bucks dialog
 * or the key-purchase dialog. dlgRefs is static and shared by all cells, so the last Start to run
 * sets it.
 */
using UnityEngine;

public class eQuestCellClick : MonoBehaviour
{
    public int cellId;
    public static pQuestDialogReferences dlgRefs;
    pQuestCellReferences cellRefs;
    /// <summary>
    /// Defaults to golden_key. Start overrides it only for bronze and silver keys, so any other key
    /// value keeps the gold sprite.
    /// </summary>
    string KeySpriteName = "golden_key";
    mQuestCell cell = new mQuestCell();

    void Start()
    {
         cellRefs = gameObject.GetComponent<pQuestCellReferences>();
         // cellId is 1-based: cellId 1 reads cellsList[0]. The tier is read once here, so a later
         // change to gSimulation.currentTier is not seen by this instance.
         cell = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellId - 1];
         dlgRefs = GameObject.Find("quest_card_dialogs_references").GetComponent<pQuestDialogReferences>();
         if(cell.key == gConstants.kBronzeKey)
         {
             KeySpriteName ="bronze_key";
         }
         else if(cell.key == gConstants.kSilverKey)
         {
             KeySpriteName ="copper_key";
         } 
    }

    void OnClick()
    {
        // A cell type of 0 is rejected before the tutorial gate and before any state changes.
        if(cell.type == 0)
        {
            Debug.Log("returning ...... cel type is not valid.......");
            return;
        }

        // During the tutorial, only cell 2 advances a step that expects a cell tap. Any other tap
        // reshows a hidden dialog or advances the indicator, then stops.
        if(gPlayer.data.inTutorialMode)
        {
            if(!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
                return;
            }
            else if(cTutorial.currentDialog.btnQuestcell && cellId == 2)
                cTutorial.TriggerCallback(cTutorial.Trigger.questCellTap);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        // Records the tapped cell before any dialog or reveal, so that cQuestCard and the key
        // purchase in eQuestDialogOkClick can look it up by cellRevealedId.
        cQuestCard.cellRevealedObj = gameObject;
        cQuestCard.cellRevealedId = cellId;
        // A zero mask stops the jigsaw camera from sending events to any layer. The dialog close
        // and OK handlers set it back to the UIQuest layer.
        cQuest.refs.jigsawCam.eventReceiverMask = 0;
        // Bonus-coin and prize cells that the player can't pay for open the key dialog; bucks
        // cells open the bucks dialog instead.
        switch (cell.type) 
        {
            case gConstants.kBonusCoinCell:
                 if(!cData.HasEnoughBonusCoins(cell.quantity))
                 {
                    showKeyDialog();
                 }
                 else
                 {
                    cQuestCard.RevealCell();
                 }
                 break;
            case gConstants.kBucksCell:
                 if(!cData.HasEnoughPartyBucks(cell.quantity))
                 {
                    NGUITools.SetActive(dlgRefs.blocker, true);
                    NGUITools.SetActive(dlgRefs.bucksDialog, true);
                    ActivateTween(dlgRefs.bucksDialog);
                 } 
                 else
                 {
                    cQuestCard.RevealCell();
                 }
                 break;
            case gConstants.kPrizeCell:
                 if(!cData.HasEnoughPrizes(cell.prizeId, cell.prizeColor, cell.quantity))
                 {
                    showKeyDialog();
                 }
                 else
                 {
                    cQuestCard.RevealCell();
                 }
                 break;
            // An unknown type only logs, so the event mask stays zero and no dialog opens.
            default:
                 Debug.Log("type not matched.........");
                 break;
        }        
    }

    /// <summary>
    /// Shows the blocker and key dialog with the sprite chosen in Start, and switches the title
    /// between the bonus and prize variants. Only the prize branch moves the key image to (-10,
    /// -25). The bonus branch leaves the position as it is, so after a prize cell the shared key
    /// image stays at the moved position.
    /// </summary>
    void showKeyDialog()
    {
        dlgRefs.key.spriteName = KeySpriteName;
        NGUITools.SetActive(dlgRefs.blocker, true);
        NGUITools.SetActive(dlgRefs.keyDialog, true);

        if(cell.type == gConstants.kBonusCoinCell)
        {
            NGUITools.SetActive(dlgRefs.titleBonus, true);
            NGUITools.SetActive(dlgRefs.titlePrize, false);
        }
        else
        {
            NGUITools.SetActive(dlgRefs.titleBonus, false);
            NGUITools.SetActive(dlgRefs.titlePrize, true);
            dlgRefs.key.gameObject.transform.localPosition = new Vector3(-10f, -25f, 0f);
        }

        ActivateTween(dlgRefs.keyDialog);
    }


    /// <summary>
    /// Rewinds and replays the target's TweenScale so the dialog animates in each time it opens. A
    /// target without one is shown with no animation.
    /// </summary>
    void ActivateTween(GameObject target)
    {
        TweenScale ts = target.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.Reset();
            ts.Play(true);
        }
    }
}
