/*
 * Starts in-app purchases through cMMSDK. When told a purchase finished, it grants the matching
 * coins, bucks, potions, spin tokens or quest-card cell, then saves. The product being bought is
 * held only in the static pid between Purchase and PurchaseComplete, so one purchase can be
 * pending at a time and a second Purchase replaces it. The shop screen's widgets are held in refs
 * from OnOpen until OnClose. RefreshLabels checks refs for null, but the dialog methods assume it
 * is set.
 */
using System;
using UnityEngine;

public static class cShop
{
    public enum Sale
    {
        none,
        d20,
        d40
    }

    public static Sale sale;
    public static float panelOffset;
    public static bool isOfferWallOn;
    public static AvilEvents avilEvent;
    /// <summary>
    /// Name of the ItemId last passed to Purchase; PurchaseComplete compares it with each ItemId's
    /// ToString to pick the reward.
    /// </summary>
    public static string pid;

    public static pUIShopReferences refs = null;

    public static void Initialize()
    {

    }

    // Helper function to purchase an item:
    public static void Purchase(cMMSDK.ItemId id)
    {
        // Set before handing the order to cMMSDK, so PurchaseComplete can map it back to a reward.
        pid = id.ToString();
        cMMSDK.mmHandle(id, cMMSDK.mmFunc.order_n, 1, false);
    }

    public static void PurchaseComplete()
    {
        Debug.Log(pid);
        // Each branch hard-codes the amount granted; none is read from the economy product table.
        if (pid.Equals(cMMSDK.ItemId.Coins_650.ToString()))
        {
            AddCoins(650);
        }
        else if (pid.Equals(cMMSDK.ItemId.Coins_300.ToString()))
        {
            AddCoins(300);
        }
        else if (pid.Equals(cMMSDK.ItemId.Coins_100.ToString()))
        {
            AddCoins(100);
        }
        else if (pid.Equals(cMMSDK.ItemId.Coins_50.ToString()))
        {
            AddCoins(50);
        }
        else if (pid.Equals(cMMSDK.ItemId.Bucks_65.ToString()))
        {
            AddBucks(65);
        }
        else if (pid.Equals(cMMSDK.ItemId.Bucks_30.ToString()))
        {
            AddBucks(30);
        }
        else if (pid.Equals(cMMSDK.ItemId.Bucks_10.ToString()))
        {
            AddBucks(10);
        }
        else if (pid.Equals(cMMSDK.ItemId.Bucks_5.ToString()))
        {
            AddBucks(5);
        }
        else if (pid.Equals(cMMSDK.ItemId.Potion_20.ToString()))
        {
            AddPotions(20);
        }
        else if (pid.Equals(cMMSDK.ItemId.Potion_6.ToString()))
        {
            AddPotions(6);
        }
        else if (pid.Equals(cMMSDK.ItemId.Potion_1.ToString()))
        {
            AddPotions(1);
        }
        else if (pid.Equals(cMMSDK.ItemId.Token_30.ToString()))
        {
            AddTokens(30);
        }
        else if (pid.Equals(cMMSDK.ItemId.Token_10.ToString()))
        {
            AddTokens(10);
        }
        else if (pid.Equals(cMMSDK.ItemId.Token_3.ToString()))
        {
            AddTokens(3);
        }
        else if (pid.Equals(cMMSDK.ItemId.Key_Gold.ToString()))
        {
            // All three key products do the same thing: mark the cell as bought and reveal it.
            cQuestCard.isCellPurchased = true;
            cQuestCard.RevealCell();
        }
        else if (pid.Equals(cMMSDK.ItemId.Key_Bronze.ToString()))
        {
            cQuestCard.isCellPurchased = true;
            cQuestCard.RevealCell();
        }
        else if (pid.Equals(cMMSDK.ItemId.Key_Silver.ToString()))
        {
            cQuestCard.isCellPurchased = true;
            cQuestCard.RevealCell();
        }
        // Logs and saves even when pid matched no branch, in which case nothing was granted.
        cAnalyticsInterface.LogShopEvent("RVS Purchase Complete", pid.ToString());

        cPlayerPrefs.Save(false);
    }

    public static void OnOpen(GameObject activeKit)
    {
        refs = activeKit.transform.FindChild("UIShopReferences").GetComponent<pUIShopReferences>();

        // Every section keeps the coins section's X and Z and gets a fixed Y. The coins section is
        // placed first, so the others copy its updated position.
        refs.coinsSection.transform.localPosition = new Vector3(refs.coinsSection.transform.localPosition.x, 0, refs.coinsSection.transform.localPosition.z);
        refs.BucksSection.transform.localPosition = new Vector3(refs.coinsSection.transform.localPosition.x, -5f, refs.coinsSection.transform.localPosition.z);
        refs.potionsSection.transform.localPosition = new Vector3(refs.coinsSection.transform.localPosition.x, -123f, refs.coinsSection.transform.localPosition.z);
        refs.spinTokenSection.transform.localPosition = new Vector3(refs.coinsSection.transform.localPosition.x, -1402f, refs.coinsSection.transform.localPosition.z);

        NGUITools.SetActive(refs.banner40, false);
        NGUITools.SetActive(refs.banner20, false);
        NGUITools.SetActive(refs.banner, true);

        RefreshLabels();

        // A non-zero panelOffset set before opening scrolls the panel once and is then cleared, so
        // the next open starts at the default position.
        if (panelOffset != 0)
        {
            refs.panel.transform.localPosition = new Vector3(refs.panel.transform.localPosition.x, panelOffset, refs.panel.transform.localPosition.z);
            panelOffset = 0;
        }

        Resources.UnloadUnusedAssets();
        cLoadingView.Hide();
    }

    public static void OnClose()
    {

        // After this, RefreshLabels does nothing until the next OnOpen.
        refs = null;
    }

    public static void ShowNetworkDialog()
    {
        Debug.Log("Error, no network");
        NGUITools.SetActive(refs.dlgGroup, true);
        DisableAllText();
        NGUITools.SetActive(refs.txtInternet, true);
        NGUITools.SetActive(refs.spinner, false);
    }

    public static void ShowErrorDialog()
    {
        Debug.Log("Error, in app purchase");
        NGUITools.SetActive(refs.dlgGroup, true);
        DisableAllText();
        NGUITools.SetActive(refs.txtError, true);
        NGUITools.SetActive(refs.spinner, false);
    }

    private static void DisableAllText()
    {
        // Hides all three message texts so the caller can then show exactly one.
        NGUITools.SetActive(refs.txtError, false);
        NGUITools.SetActive(refs.txtInternet, false);
        NGUITools.SetActive(refs.txtSettings, false);
    }

    public static void CloseDialog()
    {
        ResetTween(refs.dlgGroup);
        NGUITools.SetActive(refs.dlgGroup, false);
        NGUITools.SetActive(refs.waiter, false);
    }

    private static void ResetTween(GameObject obj)
    {
        // Rewinds the dialog's TweenScale and enables it, so the scale animation plays again from
        // the start the next time the dialog is shown.
        TweenScale tween = obj.GetComponent<TweenScale>();
        tween.Reset();
        tween.enabled = true;
    }

    public static void RefreshLabels()
    {
        if (refs != null)
        {
            refs.lblBucks.text = gPlayer.data.dollars.ToString();
            refs.lblCoins.text = gPlayer.data.coins.ToString();
            refs.lblTokens.text = gPlayer.data.spinTokens.ToString();
        }
    }

    public static void AddCoins(int amount)
    {
        // Shows the value returned by cData.AddCoins as the HUD coin text.
        cHud.SetCoinText(cData.AddCoins(amount).ToString());
        RefreshLabels();
    }

    public static void AddBucks(int amount)
    {
        cData.AddDollars(amount);
        RefreshLabels();
    }

    public static void AddTokens(int amount)
    {
        cData.AddSpinTokens(amount);
        RefreshLabels();
    }

    public static void AddPotions(int amount)
    {
        // The HUD potion count is always updated, but the shop labels only while the shop UI is
        // active.
        cData.AddPotions(amount);
        cHud.UpdatePotionCount();
        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
    }

    public static void SetSaleMode()
    {

    }
}
