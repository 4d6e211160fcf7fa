/*
 * On Awake, passes its own GameObject to cPrizeCabinet.OnOpen.
 */
using UnityEngine;

public class ePCSceneHelper : MonoBehaviour
{
    void Awake()
    {
        cPrizeCabinet.OnOpen(gameObject);
    }
}
