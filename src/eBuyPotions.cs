/*
 * Click handler that buys 1, 6 or 20 potions through cShop according to amount; any other amount
 * makes no purchase.
 */
using UnityEngine;

public class eBuyPotions : MonoBehaviour
{
    public int amount;

    public void OnClick()
    {
        if(amount == 20)
        {
            cShop.Purchase(cMMSDK.ItemId.Potion_20);
        }
        else if(amount == 6)
        {
            cShop.Purchase(cMMSDK.ItemId.Potion_6);
        }
        else if(amount == 1)
        {
            cShop.Purchase(cMMSDK.ItemId.Potion_1);
        }
    }
}
