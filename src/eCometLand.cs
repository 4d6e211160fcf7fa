/*
 * Calls cTable.CometImpact once, on the first collision with any object not tagged burntCoin; the
 * flag blocks every later call.
 */
using UnityEngine;

public class eCometLand : MonoBehaviour {

    bool impactTriggered=false;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "burntCoin")
            return;
        if (!impactTriggered)
        {
            cTable.CometImpact();
            impactTriggered = true;
        }
    }
}
