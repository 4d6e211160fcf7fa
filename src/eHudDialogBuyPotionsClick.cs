/*
 * On click, starts a cShop purchase of cMMSDK.ItemId.Potion_1.
 */
using UnityEngine;

public class eHudDialogBuyPotionsClick : MonoBehaviour {

    void OnClick()
    {
        cShop.Purchase(cMMSDK.ItemId.Potion_1);
    }
}
