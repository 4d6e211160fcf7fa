/*
 * Sell button for one prize and color in the prize cabinet. After the tutorial gate, a click
 * floats bucks and coins from the button's position and sells the prize through cPrizeCabinet. It
 * then starts a coroutine that refreshes the count labels 0.35 s later, partway through the 0.75 s
 * float.
 */
using System.Collections;
using UnityEngine;

public class eSellPrizeBtn : MonoBehaviour
{
    public int prizeId;
    public int colorId;
    pUIPrizeCabinetReferences refs;

    void Start()
    {
        // The references object is looked up by name once, in Start, so it must exist before this
        // button starts.
        refs = GameObject.Find("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();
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
            else if(cTutorial.currentDialog.btnSellPrize)
                cTutorial.TriggerCallback(cTutorial.Trigger.sellPrizeTapped);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        FloatCoinsAndBucks();
        cPrizeCabinet.SellPrize(prizeId, colorId);
        // The coroutine runs on refs rather than on this button, so the label refresh still
        // happens if the button is deactivated during the wait.
        refs.StartCoroutine(RefreshLabels());
    }

    void FloatCoinsAndBucks()
    {
        refs.floatingBucks.SetActive(true);
        refs.floatingCoins.SetActive(true);
        refs.floatingBucks.transform.localPosition = gameObject.transform.localPosition;
        refs.floatingCoins.transform.localPosition = gameObject.transform.localPosition;

        Hashtable args = new Hashtable();
        Vector3[] bucksPath = new Vector3[2];
        bucksPath[0] = refs.floatingBucks.transform.position;
        // Both end points use a fixed x and sit one unit above the drag camera's y. For example,
        // with the camera at y = 3 the bucks end at (1004.22, 4, 0).
        bucksPath[1] = new Vector3(1004.22f, refs.dragCamera.transform.position.y + 1f, 0);        

        Vector3[] coinsPath = new Vector3[2];
        coinsPath[0] = refs.floatingBucks.transform.position;
        coinsPath[1] = new Vector3(1004.1f, refs.dragCamera.transform.position.y + 1f, 0);

        // Both tweens use the same 0.75 s duration, cubic ease-out and no looping; only the path
        // differs.
        args.Add("time", .75f);
        args.Add("easetype", iTween.EaseType.easeOutCubic);
        args.Add("looptype", iTween.LoopType.none);
        args.Add("path", bucksPath);
        iTween.MoveTo(refs.floatingBucks, args);

        args.Clear();
        args.Add("time", .75f);
        args.Add("easetype", iTween.EaseType.easeOutCubic);
        args.Add("looptype", iTween.LoopType.none);
        args.Add("path", coinsPath);
        iTween.MoveTo(refs.floatingCoins, args);    
    }

    /// <summary>
    /// Static, so it can be started on any MonoBehaviour. The 0.35 s wait lets the counts update
    /// while the floating animation is still running.
    /// </summary>
    public static IEnumerator RefreshLabels()
    {
        yield return new WaitForSeconds(0.35f);
        cPrizeCabinet.RefreshCountLabels();
    }
}
