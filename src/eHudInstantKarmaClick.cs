/*
 * On click, asks cInstantKarma to show the instant karma dialog.
 */
using UnityEngine;

public class eHudInstantKarmaClick : MonoBehaviour
{
    void OnClick()
    {
        cInstantKarma.ShowInstantKarmaDialog();
    }
}
