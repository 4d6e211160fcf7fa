/*
 * Sets touchingMagnet on the pCoinState of smallCoin-tagged colliders while they are inside this
 * trigger; eMagnetPull skips pulling such coins.
 */
using UnityEngine;

public class eMagnetInner : MonoBehaviour {
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "smallCoin")
        {
            pCoinState ps = other.GetComponent<pCoinState>();
            ps.touchingMagnet = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "smallCoin")
        {
            pCoinState ps = other.GetComponent<pCoinState>();
            ps.touchingMagnet = false;
        }
    }
}
