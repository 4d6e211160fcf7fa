/*
 * On click, asks cPostCard to share the post card.
 */
using UnityEngine;

public class ePostCardShare : MonoBehaviour
{
    // Assignable
    public GameObject dlgGroup;

    void OnClick()
    {
        cPostCard.SharePostCard();
    }
}
