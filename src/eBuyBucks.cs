/*
 * Click handler that maps the configured amount of 5, 10, 30 or 65 to the matching shop item and
 * starts its purchase through cShop; any other amount does nothing.
 */
using UnityEngine;

public class eBuyBucks : MonoBehaviour
{
    public int amount;

    public void OnClick()
    {
        if(amount == 10)
        {
            cShop.Purchase(cMMSDK.ItemId.Bucks_10);
        }
        else if(amount == 30)
        {
            cShop.Purchase(cMMSDK.ItemId.Bucks_30);
        }
        else if(amount == 65)
        {
            cShop.Purchase(cMMSDK.ItemId.Bucks_65);
        }
        else if(amount == 5)
        {
            cShop.Purchase(cMMSDK.ItemId.Bucks_5);
        }
    }
}
