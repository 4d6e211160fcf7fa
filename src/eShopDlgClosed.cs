/*
 * Closes the purchase dialog through cHudDialogs on click.
 */
using UnityEngine;

public class eShopDlgClosed : MonoBehaviour
{
    public void OnClick()
    { 
         cHudDialogs.ClosePurchaseDialog();
    }
}
