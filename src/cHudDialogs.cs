/*
 * Shows and closes the game's HUD dialogs, tracking a single open dialog through dialogBusy and
 * currentDialogId. Most Show methods either display their dialog at once or, if another dialog is
 * busy (and for most, if the main menu is not the active UI), append an mHudDialogs entry to
 * qDialogs. DeactivateDialog hides what ActivateTween opened, drops the blockers and replays the
 * oldest queued entry through its own Show method, one entry per close. The instant karma and
 * need-potion dialogs stack with separate blockers, and the purchase dialogs use a blocker held on
 * the permanent UI. Initialize must run before anything else, because refs and permRefs start
 * unset.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cHudDialogs
{
    /// <summary>
    /// Holds shopDlgBlocker, the blocker behind the purchase dialogs; DeactivateDialog also lowers
    /// it whenever a dialog was busy.
    /// </summary>
    private static AppstateHelper permRefs;
    /// <summary>
    /// Every group opened through ActivateTween is added here, so DeactivateDialog can hide it
    /// without knowing which dialog is up.
    /// </summary>
    private static List<GameObject> activeElements = new List<GameObject>();
    private static pUIHudDialogReferences refs = null;
    /// <summary>
    /// True while a HUD dialog is open. Show methods check it to decide between displaying and
    /// queueing, and DeactivateDialog must clear it before replaying the queue.
    /// </summary>
    private static bool dialogBusy = false;
    /// <summary>
    /// FIFO of dialogs waiting for the current one to close. Index 0 is replayed first, and each
    /// entry carries only the data its Show method needs.
    /// </summary>
    private static List<mHudDialogs> qDialogs = new List<mHudDialogs>();
    public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;

    public static void Initialize()
    {
        // Both lookups search the scene by object name and throw if that object or component is
        // missing.
        refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
        permRefs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
        activeElements = new List<GameObject>();
    }

    /// <summary>
    /// Shows the level-up dialog, or queues it with its level when another dialog is up or the main
    /// menu is not active. Analytics are logged when the dialog shows, so the event is recorded
    /// once even if the dialog is queued and replayed.
    /// </summary>
    public static void ShowLevelUpDialog(int plevel)
    {
        // Under automation the dialog is neither shown nor queued, so nothing blocks an unattended
        // run.
        if (cStats.isAutomationOn)
        {
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs info = new mHudDialogs();
            info.level = plevel;
            info.id = mHudDialogs.DialogId.levelUp;
            qDialogs.Add(info);
            return;
        }
        cAnalyticsInterface.LogLevelSessions("Level Up", plevel);
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgLevelUpGroup);
        ActivateTween(refs.dlgLevelUpGroup);
        refs.levelUpCount.GetComponent<UILabel>().text = plevel.ToString();

        // This branch reads the player's stored level, not plevel, to pick the layout. At 100 or
        // more the second image is shown and the label and button move to the positions that go
        // with it.
        if (gPlayer.data.level >= 100)
        {
            NGUITools.SetActiveSelf(refs.levelupImage, false);
            NGUITools.SetActiveSelf(refs.levelupImage2, true);
            refs.dlgLevelUpLbl.transform.localPosition = new Vector3(-17, -3, -1);
            refs.levelupButton.transform.localPosition = new Vector3(130f, -185, 0);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.levelupImage, true);
            NGUITools.SetActiveSelf(refs.levelupImage2, false);
            refs.dlgLevelUpLbl.transform.localPosition = new Vector3(4, 145, -1);
            refs.levelupButton.transform.localPosition = new Vector3(130f, -280, 0);
        }

        // Fireworks keep running until DeactivateDialog stops them when any dialog closes.
        cFireworks.StartFireworks();
        cAudio.PlaySound(cAudio.Sound.levelUp);
        cAudio.PlaySound(cAudio.Sound.applause);
        currentDialogId = mHudDialogs.DialogId.levelUp;
        cBanker.MuteXP();
    }

    public static void ShowNeedCoinsDialog()
    {
        // Unlike most Show methods, this one has no queue path: a request made while busy is
        // dropped. It also runs whatever UI is active.
        if (cStats.isAutomationOn)
        {
            return;
        }
        if (dialogBusy)
        {
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgNeedCoinsGroup);
        currentDialogId = mHudDialogs.DialogId.needCoins;
    }

    public static void OnClose()
    {
        // OnClose and CloseDialog both lead to the same close path, so either can be wired to a
        // dialog button.
        DeactivateDialog();
    }

    public static void CloseDialog()
    {
        DeactivateDialog();
    }

    public static void RedirectToCoinShop()
    {
        // Closing comes first. If the main menu is still the active UI at that moment,
        // DeactivateDialog can replay a queued dialog before SetUI moves to the shop.
        DeactivateDialog();
        cUI.SetUI(cUI.UI.shop);
    }


    private static void ActivateTween(GameObject dlgItem)
    {
        // Resetting the TweenScale after enabling it makes the scale-in play from its start each
        // time the group opens. The duration is overwritten on every call, so the inspector value
        // is ignored.
        NGUITools.SetActive(dlgItem, true);
        TweenScale tween = dlgItem.GetComponent<TweenScale>();
        tween.enabled = true;
        tween.duration = 0.2f; // speedup dialog a bit.
        tween.Reset();
        activeElements.Add(dlgItem);
    }
    private static void Activate(GameObject dlgItem)
    {
        // Unlike ActivateTween, this records nothing in activeElements, so DeactivateDialog will
        // not hide what it opens.
        NGUITools.SetActive(dlgItem, true);
        Debug.Log("icon activated is " + dlgItem.name + " and state is " + dlgItem.activeSelf);
    }

    private static void DeactivateDialog()
    {
        // The list is iterated but not emptied here, so groups opened earlier are deactivated
        // again on each close.
        foreach (GameObject popup in activeElements)
        {
            NGUITools.SetActive(popup, false);
        }

        if (dialogBusy)
        {
            // Both blockers are lowered only when a dialog was marked busy. The purchase dialogs
            // never set busy, so closing one of them through this path leaves shopDlgBlocker
            // alone.
            NGUITools.SetActiveSelf(refs.dialogBlocker, false);
            NGUITools.SetActive(permRefs.shopDlgBlocker, false);
        }
        // The need-potion dialog may open over the instant karma dialog. Closing it drops the
        // potion blocker and re-raises the main blocker while that dialog is still open, so the
        // dialog underneath stays modal.
        if (currentDialogId == mHudDialogs.DialogId.needKarmaPotion)
        {
            NGUITools.SetActiveSelf(refs.dialogBlocker, refs.instantKarmaDialogGroup.activeSelf);
            NGUITools.SetActive(refs.needKarmaPotionDlgBlocker, false);
        }
        // Must be cleared before a queued dialog is shown, or that Show call would see busy and
        // re-queue itself. An instant karma dialog still open keeps it set, and nothing is replayed.
        dialogBusy = refs.instantKarmaDialogGroup.activeSelf;
        cFireworks.StopFireworks();
        // Replay needs no dialog still busy, the main menu active, and no UI transition in
        // progress. If any of these fails, the queue is kept for a later close and the current id
        // is reset to none.
        if (qDialogs.Count > 0 && !dialogBusy && cUI.activeId == cUI.UI.mainMenu && cUI.openingUI == false)
        {
            // Only the head entry is shown. Because dialogBusy is false here, its Show call
            // displays it rather than queueing it again, and that call sets busy and
            // currentDialogId for the new dialog.
            mHudDialogs info = qDialogs[0];

           // A queued set reward is dropped without being shown; its entry is still removed
           // below.
           if (info.id == mHudDialogs.DialogId.setReward)
           {
           }
           else
           if (info.id == mHudDialogs.DialogId.levelUp)
            {
                ShowLevelUpDialog(info.level);
            }
            else
            if (info.id == mHudDialogs.DialogId.recipeComplete)
            {
                ShowRecipeCompleteDialog(info.recipeCompleteDialogInfo);
            }
            else
            if (info.id == mHudDialogs.DialogId.zombie)
            {
                ShowZombieDialog();
            }
            else
            if (info.id == mHudDialogs.DialogId.welcomeBack)
            {
                ShowWelcomeBackDialog(info.welcomeDialogInfo);
            }
            else
            if (info.id == mHudDialogs.DialogId.askForReview)
            {
                ShowAskForReviewDialog();
            }
            else
            if (info.id == mHudDialogs.DialogId.postCard)
            {
                ShowPostCardDialog();
            }
            else
            if (info.id == mHudDialogs.DialogId.weChatNotAvailable)
            {
                ShowWeChatNotAvailableDialog();
            }
            else
            if (info.id == mHudDialogs.DialogId.weChatLowVersion)
            {
                ShowWeChatLowVersionDialog();
            }
            else
            if (info.id == mHudDialogs.DialogId.hallofFameLogin)
            {
                ShowHallOfFameLoginDialog();
            }
            else if(info.id == mHudDialogs.DialogId.exitGame)
            {
                ShowExitGameDialog();
            }
            else if(info.id == mHudDialogs.DialogId.gamecenter)
            {
                ShowGamecenterLoginDialog();
            }

            // The head is removed after its Show call, even when that call returned early on its
            // own checks (review level, welcome-back timing). Such an entry is therefore consumed
            // without anything appearing.
            qDialogs.RemoveAt(0);

        }
        else
        {
            currentDialogId = mHudDialogs.DialogId.none;
        }
    }

    public static void ShowRecipeCompleteDialog(mRecipeCompleteDialogInfo info)
    {
        if (cStats.isAutomationOn)
        {
            // Under automation the upgrade is applied at once and the completed flag is cleared,
            // so the run never waits on the dialog. For example, slot 0 is passed as 1.
            cCoinLab.DoInstantUpgrade(info.slot + 1, info.upgradeType);
            gSimulation.isRecipeCompleted = false;
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs data = new mHudDialogs();
            // The whole info object is queued, so the replayed dialog shows the same icon and text
            // as the original request.
            data.recipeCompleteDialogInfo = info;
            data.id = mHudDialogs.DialogId.recipeComplete;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgRecipeCompleteGroup);
        NGUITools.SetActiveSelf(refs.recipeCoin, true);
        UISprite coinSprite = refs.recipeCoin.GetComponent<UISprite>();
        // The sprite is swapped before MakePixelPerfect, so the coin is resized to the new
        // sprite's native size.
        coinSprite.spriteName = info.coinIcon;
        refs.chipName.text = info.coinText;
        coinSprite.MakePixelPerfect();
        cAudio.PlaySound(cAudio.Sound.rewardUp);
        currentDialogId = mHudDialogs.DialogId.recipeComplete;
    }

    public static void CancelDialogType(mHudDialogs.DialogId type)
    {
        // Matches are collected first and removed in a second pass, because removing from a List
        // inside its own foreach throws InvalidOperationException. Only queued entries are
        // cancelled; a dialog already showing stays open. If nothing matches, nothing changes.
        List<mHudDialogs> entriesToDelete = new List<mHudDialogs>();
        foreach (mHudDialogs info in qDialogs)
        {
            if (info.id == type)
            {
                entriesToDelete.Add(info);
            }
        }
        foreach (mHudDialogs info in entriesToDelete)
        {
            qDialogs.Remove(info);
        }
    }

    public static void ShowZombieDialog()
    {
        if (cStats.isAutomationOn)
        {
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs info = new mHudDialogs();
            info.id = mHudDialogs.DialogId.zombie;
            qDialogs.Add(info);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgZombieGroup);
        currentDialogId = mHudDialogs.DialogId.zombie;
    }

    public static void ShowWelcomeBackDialog(mWelcomeBackDialogInfo info)
    {
        if (cStats.isAutomationOn)
        {
            return;
        }
        // These requests are discarded, not queued: during the tutorial, when the time since the
        // last stamp is below the offline regen rate, or away from the main menu. So any later
        // queue path is reached only because a dialog is busy.
        if (gPlayer.data.inTutorialMode || (gSimulation.difLastTimeStamp < cData.GetOfflineRegenRate()) || cUI.activeId != cUI.UI.mainMenu)
        { 
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs data = new mHudDialogs();
            data.welcomeDialogInfo = info;
            data.id = mHudDialogs.DialogId.welcomeBack;
            qDialogs.Add(data);
            return;
        }

        pUIHudDialogReferences refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();   
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.welcomeDialogGroup);
        // With zero or negative earnings, the regen-limit message replaces the earned-coins row.
        if(info.earnedCoins <= 0)
        {
            NGUITools.SetActiveSelf(refs.coinsEarnedGroup, false);
            NGUITools.SetActiveSelf(refs.regenLimitExceedsGroup, true);
        }else
        {
            NGUITools.SetActiveSelf(refs.coinsEarnedGroup, true);
            NGUITools.SetActiveSelf(refs.regenLimitExceedsGroup, false);
            refs.earnedCoins.text = info.earnedCoins.ToString();
        }
      
        refs.level.text = info.level.ToString();
        refs.currentCoins.text = info.currentCoins.ToString();
        refs.xpToNextLevel.text = info.xpToNextLevel.ToString();
        refs.regenLimit.text = info.regenLimit.ToString();
        refs.whilePlayRegenTime.text = info.playRegenTime.ToString();

        // offlineRegenTime is read as seconds. For 150 the labels show 2 and 30; for 120 they show
        // 2 and 0, which hides the seconds group below. TimeSpan.Minutes ranges 0 to 59, so 3700
        // gives 1 and 40.
        System.TimeSpan t = System.TimeSpan.FromSeconds(info.offlineRegenTime);
        refs.OfflineRegenMin.text = t.Minutes.ToString();
        refs.OfflineRegenSec.text = t.Seconds.ToString();
        if (t.Seconds <= 0)
        {
            NGUITools.SetActiveSelf(refs.SecLabelGrp, false);
            // The anchor offset is changed only when the label carries a UIAnchor, and only on the
            // zero-seconds path.
            if (refs.OfflineRegenLabel.GetComponent<UIAnchor>())
            {
                refs.OfflineRegenLabel.GetComponent<UIAnchor>().relativeOffset.x = -0.05f;
            }
        }
        // The incentive coins are cleared once the summary has been shown.
        gSimulation.incentiveCoins = 0;
        currentDialogId = mHudDialogs.DialogId.welcomeBack;
    }

    public static void ShowAskForReviewDialog()
    {
        if (cStats.isAutomationOn)
        {
            return;
        }
        // The prompt appears only from level 10 on, at multiples of 5, and until it has been
        // accepted. Level 15 passes; 12 and 5 do not. A queued entry is checked again at replay
        // against the level at that time.
        if (gPlayer.data.level < 10 || gPlayer.data.level % 5 != 0 || gSimulation.reviewDialogAccepted )
        {
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.askForReview;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgAskForReview);
        currentDialogId = mHudDialogs.DialogId.askForReview;
    }

    public static void ShowPostCardDialog()
    {
        // There is no automation check here, so this dialog also shows or queues during automated
        // runs.
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.postCard;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.postCardDialodGroup);
        // Only the table postcard equal to kPostcard_16 gets the special layout; every other id
        // uses the normal group.
        if (cPostCard.tablePostCardId == cPostCard.kPostcard_16)
        {
            NGUITools.SetActiveSelf(refs.normalPostCardGrp, false);
            NGUITools.SetActiveSelf(refs.specialPostCardGrp, true);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.normalPostCardGrp, true);
            NGUITools.SetActiveSelf(refs.specialPostCardGrp, false);
        }
        cAudio.PlaySound(cAudio.Sound.rewardUp);
        currentDialogId = mHudDialogs.DialogId.postCard;
    }

    public static void ShowWeChatNotAvailableDialog()
    {
        Debug.Log("WE Chat not available");
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            Debug.Log("WEChat not available In queue");
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.weChatNotAvailable;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgWeChatNotAvailable);
        currentDialogId = mHudDialogs.DialogId.weChatNotAvailable;
    }

    public static void ShowWeChatLowVersionDialog()
    {
        // The same queue rules as the not-available dialog apply, keyed by its own id.
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            Debug.Log("WEChat not available In queue");
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.weChatLowVersion;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dlgWeChatLowVersion);
        currentDialogId = mHudDialogs.DialogId.weChatLowVersion;
    }

    public static void ShowInstantKarmaDialog()
    {
        // This dialog skips the queue: it opens even when another dialog is busy and never sets
        // currentDialogId. Because it is not added to activeElements, DeactivateDialog does not
        // hide it; CloseInstantKarmaDialog does that.
        dialogBusy = true;
        refs.instantKarmaCount.text = gPlayer.dataExt.instantKarmaCount.ToString();
        NGUITools.SetActive(refs.instantKarmaDialogGroup, true);
        TweenScale tween = refs.instantKarmaDialogGroup.GetComponent<TweenScale>();
        NGUITools.SetActive(refs.dialogBlocker, true);
        tween.enabled = true;
        tween.duration = 0.2f; // speedup dialog a bit.
        tween.Reset();
        cAudio.PlaySound(cAudio.Sound.InstantKarmaOpen);
        // Each revealed card switches its button to the revealed artwork. Tornado does this by
        // swapping between two buttons; cannon, dozer and shield each rewrite the normal, hover
        // and pressed sprites and the child icon, then toggle the button off and on.
        if (cData.isCardRevealed(gSimulation.tornadoTier))
        {
            Debug.Log("tornadounLoacked");
            NGUITools.SetActiveSelf(refs.tornadoUnLockBtn, true);
            NGUITools.SetActiveSelf(refs.tornadoLockBtn, false);
        }
        else
        {
            NGUITools.SetActiveSelf(refs.tornadoUnLockBtn, false);
            NGUITools.SetActiveSelf(refs.tornadoLockBtn, true);
        }

        if (cData.isCardRevealed(gSimulation.cannonTier))
        {
            UIImageButton buttonPower = refs.instantKarmaCannonBtn.GetComponent<UIImageButton>();
            buttonPower.normalSprite = "super_coin_cannon_IK";
            buttonPower.hoverSprite = "super_coin_cannon_IK";
            buttonPower.pressedSprite = "super_coin_cannon_IK";
            refs.instantKarmaCannonBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "super_coin_cannon_IK";
            refs.instantKarmaCannonBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            NGUITools.SetActive(refs.instantKarmaCannonBtn, false);
            NGUITools.SetActive(refs.instantKarmaCannonBtn, true);
        }
        if (cData.isCardRevealed(gSimulation.dozerTier))
        {
            UIImageButton buttonPower = refs.instantKarmaDozerBtn.GetComponent<UIImageButton>();
            buttonPower.normalSprite = "super_mega_dozer_instantkarma";
            buttonPower.hoverSprite = "super_mega_dozer_instantkarma";
            buttonPower.pressedSprite = "super_mega_dozer_instantkarma";
            refs.instantKarmaDozerBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "super_mega_dozer_instantkarma";
            refs.instantKarmaDozerBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            NGUITools.SetActive(refs.instantKarmaDozerBtn, false);
            NGUITools.SetActive(refs.instantKarmaDozerBtn, true);
        }
        if (cData.isCardRevealed(gSimulation.shieldTier))
        {
            UIImageButton buttonPower = refs.instantKarmaShieldBtn.GetComponent<UIImageButton>();
            buttonPower.normalSprite = "super_coin_shield_IK";
            buttonPower.hoverSprite = "super_coin_shield_IK";
            buttonPower.pressedSprite = "super_coin_shield_IK";
            refs.instantKarmaShieldBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "super_coin_shield_IK";
            refs.instantKarmaShieldBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            NGUITools.SetActive(refs.instantKarmaShieldBtn, false);
            NGUITools.SetActive(refs.instantKarmaShieldBtn, true);

        }
        // With no potions left, the buy button takes the place of the count label.
        if (gPlayer.dataExt.instantKarmaCount == 0)
        {
            NGUITools.SetActive(refs.instantKarmaDlgCount, false);
            NGUITools.SetActive(refs.instantKarmaBuyBtn, true);
        }
        else
        {
            NGUITools.SetActive(refs.instantKarmaBuyBtn, false);
            NGUITools.SetActive(refs.instantKarmaDlgCount, true);
        }

    }

    public static void DisableBuyBtn()
    {
        // Restores the count-label state that ShowInstantKarmaDialog uses when the count is above
        // zero.
        NGUITools.SetActive(refs.instantKarmaBuyBtn, false);
        NGUITools.SetActive(refs.instantKarmaDlgCount, true);
    }

    public static void CloseInstantKarmaDialog()
    {
        // The group is hidden before DeactivateDialog runs. DeactivateDialog sets dialogBusy from
        // that group's active state, so it stays false and any queued dialog can be replayed.
        dialogBusy = false;
        NGUITools.SetActive(refs.dialogBlocker, false);
        NGUITools.SetActive(refs.instantKarmaDialogGroup, false);
        DeactivateDialog();
    }

    public static void showNeedPotionDialog()
    {
        dialogBusy = true;
        // This uses the potion's own blocker, not dialogBlocker, so it can stack over the open
        // instant karma dialog. Setting currentDialogId tells DeactivateDialog to restore the main
        // blocker afterwards.
        NGUITools.SetActive(refs.needKarmaPotionDlgBlocker, true);
        ActivateTween(refs.needPotionDlgGroup);
        currentDialogId = mHudDialogs.DialogId.needKarmaPotion;
    }

    public static void ShowHallOfFameDialog()
    {
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.hallOfFameDlgGroup);
        currentDialogId = mHudDialogs.DialogId.hallOfFame;
    }

    public static void ShowLeaderboardNotAvailableDlg()
    {
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.leaderboardDlgGroup);
        currentDialogId = mHudDialogs.DialogId.leaderBoardNotAvailable;
    }

    public static void ShowInternetRequiredDlg()
    {
        dialogBusy = true;
        // This marks busy without raising any blocker.
        ActivateTween(refs.internetAvailableDlgGroup);
        currentDialogId = mHudDialogs.DialogId.internetRequired;
    }

    public static void EnableWaiter()
    {
        NGUITools.SetActive(refs.waiter, true);
    }

    public static void DisableWaiter()
    {
        NGUITools.SetActive(refs.waiter, false);
    }

    public static void ShowEnableIOSPaymentsDialog()
    {
        Debug.Log("Error, payments restricted");
        // The purchase dialogs share one group and switch on the message they need. They do not
        // touch dialogBusy, and ClosePurchaseDialog closes them.
        NGUITools.SetActive(permRefs.shopDlgBlocker, true);
        NGUITools.SetActive(refs.purchaseDlgGroup, true);
        DisableAllText();
        NGUITools.SetActive(refs.purchaseTxtSettings, true);
        NGUITools.SetActive(refs.spinner, false);
    }

    public static void ShowNetworkDialog()
    {
        Debug.Log("Error, no network");
        NGUITools.SetActive(permRefs.shopDlgBlocker, true);
        NGUITools.SetActive(refs.purchaseDlgGroup, true);
        DisableAllText();
        NGUITools.SetActive(refs.purchaseTxtInternet, true);
        NGUITools.SetActive(refs.spinner, false);   
    }

    public static void ShowGoogleLoginError()
    {
        NGUITools.SetActive(permRefs.shopDlgBlocker, true);
        NGUITools.SetActive(refs.purchaseDlgGroup, true);
        // DisableAllText runs with no message turned back on, so this dialog shows none of the
        // three purchase texts.
        DisableAllText();
        NGUITools.SetActive(refs.spinner, false);
    }

    public static void ShowErrorDialog()
    {
        Debug.Log("Error, in app purchase");
        // On Amazon no error dialog is opened; only the spinner and waiter are hidden.
        if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            NGUITools.SetActive(refs.spinner, false);
            NGUITools.SetActive(refs.waiter, false);
        }
        else
        {
            NGUITools.SetActive(permRefs.shopDlgBlocker, true);
            NGUITools.SetActive(refs.purchaseDlgGroup, true);
            DisableAllText();
            NGUITools.SetActive(refs.purchaseTxtError, true);
            NGUITools.SetActive(refs.spinner, false);
        }
    }

    public static void ShowHallOfFameLoginDialog()
    {
        Debug.Log("showing hall of fame login dialog.............");
        if (cStats.isAutomationOn)
        {
            return;
        }
        if (dialogBusy || cUI.activeId != cUI.UI.mainMenu)
        {
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.hallofFameLogin;
            qDialogs.Add(data);
            return;
        }
        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.hallOfFameLoginDlgGroup);
        currentDialogId = mHudDialogs.DialogId.hallofFameLogin;
    }

    public static void ShowExitGameDialog()
    {
        if (cStats.isAutomationOn)
        {
            return;
        }
        // Unlike most Show methods, this one and the Game Center login queue only while busy. They
        // display even when the main menu is not active.
        if (dialogBusy)
        {
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.exitGame;
            qDialogs.Add(data);
            return;

        }

        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.exitGameDlgGroup);
        currentDialogId = mHudDialogs.DialogId.exitGame;
    }

    public static void ShowGamecenterLoginDialog()
    {
        if (cStats.isAutomationOn)
        {
            return;
        }
        if (dialogBusy)
        {
            mHudDialogs data = new mHudDialogs();
            data.id = mHudDialogs.DialogId.gamecenter;
            qDialogs.Add(data);
            return;
        }

        dialogBusy = true;
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.gamecenterLogiDlgGroup);
        currentDialogId = mHudDialogs.DialogId.gamecenter;
    }


    private static void DisableAllText()
    {
        NGUITools.SetActive(refs.purchaseTxtError, false);
        NGUITools.SetActive(refs.purchaseTxtInternet, false);
        NGUITools.SetActive(refs.purchaseTxtSettings, false);
    }

    public static void ClosePurchaseDialog()
    {
        // The tween is rewound before the group is hidden, so the next time the dialog opens it
        // starts from the beginning of its scale.
        ResetTween(refs.purchaseDlgGroup);
        NGUITools.SetActive(permRefs.shopDlgBlocker, false);
        NGUITools.SetActive(refs.purchaseDlgGroup, false);
        NGUITools.SetActive(refs.waiter, false);
    }

    private static void ResetTween(GameObject obj)
    {
        TweenScale tween = obj.GetComponent<TweenScale>();
        tween.Reset();
        tween.enabled = true;
    }
}
