/*
 * Destroys its GameObject destoryTime seconds after Start, three by default.
 */
using UnityEngine;

public class eCannonHit : MonoBehaviour {
    public float destoryTime = 3;

    void Start()
    {
        DestroyObject(gameObject, destoryTime);
    }
}
