/*
 * Click handler that maps the configured amount of 50, 100, 300 or 650 to the matching coin item
 * and starts its purchase through cShop; other amounts trigger nothing.
 */
using UnityEngine;

public class eBuyCoins : MonoBehaviour
{
    public int amount;

    void OnClick()
    {
        if(amount == 50)
        {
            cShop.Purchase(cMMSDK.ItemId.Coins_50);
        }
        else if(amount == 650)
        {
            cShop.Purchase(cMMSDK.ItemId.Coins_650);
        }
        else if(amount == 300)
        {
            cShop.Purchase(cMMSDK.ItemId.Coins_300);
        }
        else if(amount == 100)
        {
            cShop.Purchase(cMMSDK.ItemId.Coins_100);
        }
    }
}
