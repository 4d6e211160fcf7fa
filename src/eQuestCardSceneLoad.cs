/*
 * Component whose Awake has an empty body, so it does nothing when the scene loads.
 */
using UnityEngine;

public class eQuestCardSceneLoad : MonoBehaviour
{
    void Awake()
    {
    }
}
