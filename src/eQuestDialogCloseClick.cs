/*
 * Hides this button's parent dialog and the shared blocker, then restores jigsaw camera events for
 * the UIQuest layer only.
 */
using UnityEngine;

public class eQuestDialogCloseClick : MonoBehaviour
{
    void OnClick()
    {
        pQuestDialogReferences refs = GameObject.Find("quest_card_dialogs_references").GetComponent<pQuestDialogReferences>();
        gameObject.transform.parent.gameObject.SetActive(false);
        refs.blocker.SetActive(false);
        cQuest.refs.jigsawCam.eventReceiverMask = (1 << LayerMask.NameToLayer("UIQuest"));
    }
}
