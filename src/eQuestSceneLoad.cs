/*
 * On Awake, opens the quest view through cQuest.OnOpen.
 */
using UnityEngine;

public class eQuestSceneLoad : MonoBehaviour
{
    void Awake()
    {
        cQuest.OnOpen();
    }
}
