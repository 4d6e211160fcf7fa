/*
 * Closes the instant karma dialog with a 0.2-second TweenScale that flattens dialogGrpoup on its Y
 * axis, refreshes the potion count and plays a sound.
 */
using UnityEngine;

public class eInstandKarmaCloseClick : MonoBehaviour {

    public GameObject dialogGrpoup;

    TweenScale tweenComp;
    void OnClick()
    {
        tweenComp = dialogGrpoup.GetComponent<TweenScale>();
        tweenComp.from = Vector3.one;
        tweenComp.to = new Vector3(1, 0, 1);
        tweenComp.eventReceiver = gameObject;
        tweenComp.callWhenFinished = "Close";
        tweenComp.duration = 0.2f;
        tweenComp.Reset();
        tweenComp.Play(true);
        cHud.UpdatePotionCount();
        cAudio.PlaySound(cAudio.Sound.InstantKarmaClose);
        
    }

    /// <summary>
    /// Called by name when the tween finishes. It swaps from and to back and clears the receiver
    /// before the dialog closes.
    /// </summary>
    void Close()
    {
        tweenComp.to = Vector3.one;
        tweenComp.from = new Vector3(1, 0, 1);
        tweenComp.eventReceiver = null;
        cHudDialogs.CloseInstantKarmaDialog();
    }
}
