/*
 * Click handler that buys 3, 10 or 30 tokens through cShop according to amount; any other amount
 * makes no purchase.
 */
using UnityEngine;

public class eBuyTokens : MonoBehaviour
{
    public int amount;

    public void OnClick()
    {
        if(amount == 30)
        {
            cShop.Purchase(cMMSDK.ItemId.Token_30);
        }
        else if(amount == 10)
        {
            cShop.Purchase(cMMSDK.ItemId.Token_10);
        }
        else if(amount == 3)
        {
            cShop.Purchase(cMMSDK.ItemId.Token_3);
        }
    }
}
