/*
 * A growing spherical trigger that pulls small coins toward itself and pushes its parent's
 * rigidbody the opposite way. After a 0.25-second delay the sphere grows each physics step up to
 * radius 1.2. Entering coins are tracked, up to cData.GetCoinsForMagnetCoin, and tinted with the
 * red material. Each FixedUpdate pulls every tracked coin that is not touching the inner magnet.
 * Leaving the trigger or destroying the magnet restores the regular material, and destruction also
 * clears cSpawner.magnetSpawned.
 */
using UnityEngine;
using System.Collections.Generic;

public class eMagnetPull : MonoBehaviour
{

    private SphereCollider shell;
    private List<GameObject> magnetizedCoins = new List<GameObject>();
    private float magnetDelay = 0.25f;
    private float maxRadius = 1.2f;
    private float radiusInc = 0.1f;

    private float startTime;
    private float nextAudioDelay;
    private float audioStartTime;
    private float minAudioDelay = 5f;
    private float maxAudioDelay = 7f;

    void Start()
    {
        shell = GetComponent<SphereCollider>();
        shell.radius = 0;
        startTime = Time.time;
    }

    void OnTriggerEnter(Collider other)
    {
        // Coins that enter within magnetDelay of Start are ignored.
        if (Time.time - startTime < magnetDelay)
            return;

        if (other.tag == "smallCoin")
        {
            // Once the cap is reached, further entries are ignored even after tracked coins leave.
            if (magnetizedCoins.Count >= cData.GetCoinsForMagnetCoin())
                return;
            magnetizedCoins.Add(other.gameObject);
            // Keep track of existing material.
            pCoinState ps = other.GetComponent<pCoinState>();
            // rendererRef is filled from the child named Coin when the coin object has no renderer
            // of its own.
            if (ps.renderer == null)
            {
                ps.rendererRef = other.gameObject.transform.FindChild("Coin").renderer;
            }
            ps.rendererRef.material = gSimulation.redCoinMaterial;
        }
    }

    void FixedUpdate()
    {
        // Both timers start at zero, so the first buzz can play on the first step. Later gaps are
        // random between 5 and 7 seconds, and the buzz plays only on the main menu.
        if (Time.time - audioStartTime > nextAudioDelay)
        {
            audioStartTime = Time.time;
            nextAudioDelay = Random.Range(minAudioDelay, maxAudioDelay);
            if (cUI.activeId == cUI.UI.mainMenu)
            {
                cAudio.PlaySound(cAudio.Sound.magnetBuzz);
            }
        }
        
        if (Time.time - startTime < magnetDelay)
            return;
        // The radius grows 0.1 per step from 0 and reaches 1.2 after about 12 steps past the
        // delay.
        if (shell.radius < maxRadius)
        {
            shell.radius += radiusInc;
           
        }
        // Iterate through the magnetized coins.
        List<GameObject> coinsToRemove = new List<GameObject>();
        // The parent receives the sum of the negated pulls. For example, two coins pulled with
        // force F along x push the parent by -2F along x.
        Vector3 counterForce = Vector3.zero;
        foreach (GameObject g in magnetizedCoins)
        {
            if (g != null)
            {
                pCoinState ps = g.GetComponent<pCoinState>();
                if (!ps.touchingMagnet)
                {
                    Vector3 forceDir = (gameObject.transform.position
                        - g.transform.position).normalized * gSimulation.magneticForce;
                    g.rigidbody.AddForce(forceDir);
                    counterForce -= forceDir;
                }
            }
            else
            {
                // Destroyed coins are collected and removed after the loop, because removing items
                // during a foreach over the list would throw.
                coinsToRemove.Add(g);
            }
        }

        transform.parent.rigidbody.AddForce(counterForce);

        // Remove any coins that were destroyed.
        for (int i=0; i<coinsToRemove.Count; i++)
        {
            magnetizedCoins.Remove(coinsToRemove[i]);
        }
        // Clamps the parent's local x to the range -4.5 to -0.8; for example, -5 becomes -4.5 and
        // 0 becomes -0.8.
        if (transform.parent.localPosition.x < -4.5f || transform.parent.localPosition.x > -0.8f)
        {
            if (transform.parent.localPosition.x < -4.5f)
                transform.parent.localPosition = new Vector3(-4.5f, transform.parent.localPosition.y, transform.parent.localPosition.z);
            else if (transform.parent.localPosition.x > -0.8f)
                transform.parent.localPosition = new Vector3(-0.8f, transform.parent.localPosition.y, transform.parent.localPosition.z);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "smallCoin")
        {
            magnetizedCoins.Remove(other.gameObject);
            pCoinState ps = other.GetComponent<pCoinState>();
            if (ps.rendererRef != null)
            {
                ps.rendererRef.material = gSimulation.regularCoinMaterial;
            }
        }
    }

    void OnDestroy()
    {
        foreach (GameObject g in magnetizedCoins)
        {
            if (g != null)
            {
                pCoinState ps = g.GetComponent<pCoinState>();
                // If rendererRef is already set and the coin has no renderer of its own,
                // rendererRef is fetched again from the Coin child before the regular material is
                // restored.
                if (ps.renderer == null && ps.rendererRef != null)
                {
                    ps.rendererRef = g.transform.FindChild("Coin").renderer;
                }

                if (ps.rendererRef != null)
                {
                    ps.rendererRef.material = gSimulation.regularCoinMaterial;
                }
            }
        }
        cSpawner.magnetSpawned = false;
    }
}
