/*
 * Blinks once through the attached TweenAlpha, which is fetched on first use. StartAlpha fades
 * from 0 to 1 and names ReverseAlpha as the finish callback. ReverseAlpha fades back to 0 and
 * clears the callback, so the blink ends.
 */
using UnityEngine;

public class eKarmaBlink : MonoBehaviour {

    TweenAlpha tween;
    public void StartAlpha()
    {
        if (tween == null)
        {
            tween = GetComponent<TweenAlpha>();
        }
        tween.from = 0f;
        tween.to = 1f;
        tween.callWhenFinished = "ReverseAlpha";
        tween.Play(true);
    }

    public void ReverseAlpha()
    {
        if (tween == null)
        {
            tween = GetComponent<TweenAlpha>();
        }
        tween.from = 1f;
        tween.to = 0f;
        tween.callWhenFinished = string.Empty;
        tween.Play(true);
    }
}
