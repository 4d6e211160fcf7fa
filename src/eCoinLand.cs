using UnityEngine;

public class eCoinLand : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        pCoinState testPs = gameObject.GetComponent<pCoinState>();
        if (testPs == null || !testPs.canPlaySound)
            return;
        bool playDropLong = false;
        if (collision.contacts[0].point.y > 0f)
            playDropLong = true;
        if (playDropLong && !testPs.playLongDropSound)
        {
            cAudio.PlaySound(cAudio.Sound.preDrop);
            testPs.playLongDropSound = true;
        }
        else if (!playDropLong && testPs.playLongDropSound)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropLong);
            testPs.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
        else if(!playDropLong)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropShort);
            testPs.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
    }
}
