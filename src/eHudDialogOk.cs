/*
 * OK button handler that dispatches on cHudDialogs.currentDialogId. A finished recipe opens the
 * coin lab and closes the dialog a second later. A level-up spawns a postcard and shows the review
 * request. Accepting the review awards 25 coins and opens the platform store. The WeChat and
 * update dialogs open a URL. The potion dialog starts a purchase, and exitGame quits. Any other
 * dialog is then closed straight away.
 */
using UnityEngine;
using System.Collections;

public class eHudDialogOk : MonoBehaviour {

    void OnClick()
    {
        if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.recipeComplete)
        {
            gSimulation.isRecipeCompleted = true;
            cHudDialogs.CancelDialogType(mHudDialogs.DialogId.recipeComplete);
            cUI.openingUI = true;
            cUI.SetUI(cUI.UI.coinLab);
            // The close is deferred by one second through a coroutine started on cHud.refs rather
            // than on this object.
            cHud.refs.StartCoroutine(waitAndCloseDialog());
        } else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.welcomeBack)
        {
            cHudDialogs.CancelDialogType(mHudDialogs.DialogId.welcomeBack);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.levelUp)
        {
            cPostCard.SpawnPostCard();
            cHudDialogs.ShowAskForReviewDialog();
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.askForReview)
        {
            cPlayerPrefs.setReviewDialogAccepted();
            gSimulation.reviewDialogAccepted = true;
            // The store URL comes from gSimulation according to the platform; the updateAvailable
            // branch repeats the same mapping.
            string storeUrl=string.Empty;
            if (gSimulation.platform == gSimulation.Platform.Amazon)
                storeUrl = gSimulation.amazonURL;
            else if (gSimulation.platform == gSimulation.Platform.Google)
                storeUrl = gSimulation.googleStoreURL;
            else if (gSimulation.platform == gSimulation.Platform.Apple)
                storeUrl = gSimulation.appStoreURL;
            // The 25 coins are added before the store opens, and the HUD coin text is then
            // refreshed from the new total.
            cData.AddCoins(25);
            cHud.SetCoinText(gPlayer.data.coins.ToString());
            Application.OpenURL(storeUrl);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.weChatNotAvailable || cHudDialogs.currentDialogId == mHudDialogs.DialogId.weChatLowVersion)
        {
            Application.OpenURL(cPostCard.GetWeChatInstallURL());
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.updateAvailable)
        {
            string storeUrl = string.Empty;
            if (gSimulation.platform == gSimulation.Platform.Amazon)
                storeUrl = gSimulation.amazonURL;
            else if (gSimulation.platform == gSimulation.Platform.Google)
                storeUrl = gSimulation.googleStoreURL;
            else if (gSimulation.platform == gSimulation.Platform.Apple)
                storeUrl = gSimulation.appStoreURL;
            Application.OpenURL(storeUrl);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.needKarmaPotion) {
            cShop.Purchase(cMMSDK.ItemId.Potion_1);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.exitGame)
            Application.Quit();

        // recipeComplete is left to waitAndCloseDialog, and setReward is also left open here.
        if (cHudDialogs.currentDialogId != mHudDialogs.DialogId.recipeComplete && cHudDialogs.currentDialogId != mHudDialogs.DialogId.setReward)
        {
            cHudDialogs.CloseDialog();
        }
    }

    /// <summary>
    /// Static, so it needs no instance. It waits one second of scaled time and then closes
    /// whichever dialog is current.
    /// </summary>
    static IEnumerator waitAndCloseDialog()
    {
        yield return new WaitForSeconds(1.0f);
        cHudDialogs.CloseDialog();
        Debug.Log("dialog closed");
    }
}
