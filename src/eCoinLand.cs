/*
 * Plays one landing sound for a coin from its collisions, using flags on the coin's pCoinState,
 * and then removes itself so that later collisions stay silent.
 */
using UnityEngine;

public class eCoinLand : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        pCoinState coinState = gameObject.GetComponent<pCoinState>();
        if (coinState == null || !coinState.canPlaySound)
            return;
        bool playDropLong = false;
        // Only the first contact point is checked. For example, a contact at y 0.3 and then one at
        // y -0.1 plays preDrop and then coinDropLong. A first contact at y -0.1 plays
        // coinDropShort. A second high contact after preDrop plays nothing.
        if (collision.contacts[0].point.y > 0f)
            playDropLong = true;
        if (playDropLong && !coinState.playLongDropSound)
        {
            cAudio.PlaySound(cAudio.Sound.preDrop);
            coinState.playLongDropSound = true;
        }
        else if (!playDropLong && coinState.playLongDropSound)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropLong);
            coinState.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
        else if(!playDropLong)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropShort);
            coinState.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
    }
}
