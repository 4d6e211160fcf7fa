/*
 * On click, lets cHudDialogs redirect the player to the coin shop.
 */
using UnityEngine;

public class eMoreCoinsRedirect : MonoBehaviour {

    void OnClick()
    {
        cHudDialogs.RedirectToCoinShop();
    }
}
