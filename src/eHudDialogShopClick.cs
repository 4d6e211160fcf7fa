/*
 * On click, closes the current HUD dialog and switches the UI to the shop.
 */
using UnityEngine;

public class eHudDialogShopClick : MonoBehaviour
{
    public bool offerWallOpen;

    void OnClick()
    {
        cHudDialogs.CloseDialog();
        cUI.SetUI(cUI.UI.shop);
    }
}
