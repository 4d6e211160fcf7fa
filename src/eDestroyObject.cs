using UnityEngine;

/**
 * Simply event destroys the gameobject after the specified duration.
 */
public class eDestroyObject : MonoBehaviour
{
    public float duration; // How long to wait in seconds before destroying the gameObject.

    void Start()
    {
        // A duration of zero or less leaves the object alive.
        if(duration > 0)
            Destroy(gameObject, duration);
    }
}
