/*
 * Returns to the main menu on click, with no tutorial check.
 */
using UnityEngine;

public class eShopCloseClicked : MonoBehaviour
{
	public void OnClick()
	{
        cUI.SetUI(cUI.UI.mainMenu);
	}
}
