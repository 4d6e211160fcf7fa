/*
 * Runs a lab screen where prizes are spent to raise upgrade levels in three groups (coins, karma,
 * special), each shown as a tab of slots with a level, a prize recipe and a research timer. OnOpen
 * binds the scene references, picks a tab and calls SetTab, which shows that group's slots and
 * calls LoadSlots to fill their widgets from player data. Tick, once a second, lets TickSlots
 * compare the clock with each researching slot's start time and raise its level when time runs
 * out. StartResearch, DoSpeedUp and DoInstantUpgrade act on currentTab and take a 1-based slot
 * number that they decrement. refs must be bound by OnOpen before any method that reads it without
 * a check.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public static class cCoinLab
{
    /// <summary>
    /// Tab groups; coins is 0, karma and special follow as 1 and 2. The value chooses which slot
    /// list, level fields and recipe lookup every method below uses.
    /// </summary>
    public enum UpgradeType
    {
        coins = 0, karma, special
    };

    /// <summary>
    /// Scene widget references, set in OnOpen and set to null in OnClose. Only RefreshBucks and the
    /// guarded parts of TickSlots check it before use.
    /// </summary>
    public static pUICoinLabReferences refs;

    /// <summary>
    /// The group that StartResearch, DoSpeedUp and DoInstantUpgrade act on. It changes through
    /// SetTab, through OnOpen, and through DoInstantUpgrade and StatsConsume when automation is on.
    /// </summary>
    private static UpgradeType currentTab = UpgradeType.coins;

    /// <summary>
    /// Latest remaining seconds for each researching coin slot, keyed by slot index and rewritten
    /// on every TickSlots pass. Only the coin loop writes to it, and OnOpen empties it.
    /// </summary>
    public static Dictionary<int, double> secondsLeftInUpgrade = new Dictionary<int, double>();
    /// <summary>
    /// Time.time of the last Tick that went through. It starts at 0, so the first Tick runs once
    /// the game clock reaches one second.
    /// </summary>
    private static float coinTickStamp;

    /// <summary>
    /// Vertical camera position that the next SetTab uses. SetTab sets it back to 1200 after using
    /// it, so a recipe or tutorial position applies to one tab change only.
    /// </summary>
    public static float dragCameraOffset = 1200f;

    /// <summary>
    /// True from the end of OnOpen until OnClose. TickSlots reads it to decide whether it may
    /// update slot widgets and reload the visible tab.
    /// </summary>
    public static bool uiInitialized = false;

    /// <summary>
    /// Dialog objects shown by Activate and ActivateWithTween, kept so that HideDialog can switch
    /// them off again and empty the list.
    /// </summary>
    public static List<GameObject> activeDialogElements = new List<GameObject>();

    /// <summary>
    /// Called with the scene root when the lab opens. It finds the reference component by child
    /// name, so a scene without "UICommonReferences"-style child named "UICoinLabReferences" fails
    /// at the GetComponent call.
    /// </summary>
    public static void OnOpen(GameObject sceneGroup)
    {
        secondsLeftInUpgrade.Clear();
        refs = sceneGroup.transform.Find("UICoinLabReferences").GetComponent<pUICoinLabReferences>();
        // After a recipe completes, the lab opens on the matching tab at the camera position
        // stored for it. An unknown type falls back to the coins tab and leaves the offset as it
        // was.
        if (gSimulation.isRecipeCompleted)
        {
            if (gSimulation.recipeCompleteInfo.upgradeType == mRecipeCompleteDialogInfo.UpgradeType.coinup)
            {
                dragCameraOffset = gSimulation.recipeCompleteInfo.cameraPosition;
                currentTab = UpgradeType.coins;
            }
            else if (gSimulation.recipeCompleteInfo.upgradeType == mRecipeCompleteDialogInfo.UpgradeType.special)
            {
                dragCameraOffset = gSimulation.recipeCompleteInfo.cameraPosition;
                currentTab = UpgradeType.special;
            }
            else if (gSimulation.recipeCompleteInfo.upgradeType == mRecipeCompleteDialogInfo.UpgradeType.karma)
            {
                dragCameraOffset = gSimulation.recipeCompleteInfo.cameraPosition;
                currentTab = UpgradeType.karma;
            }
            else
            {
                currentTab = UpgradeType.coins;
            }
        }
        else
        {
            currentTab = UpgradeType.coins;
        }
        // The tutorial position overrides any offset chosen above, because it is applied last.
        if (gPlayer.data.inTutorialMode) dragCameraOffset = -57f;
        // Forced so the tab is built even if currentTab already holds this value. This runs while
        // isRecipeCompleted is still true, which lets SetTab light the completed slot; the flag is
        // cleared only on the next line.
        SetTab(currentTab, true);
        gSimulation.isRecipeCompleted = false;
        uiInitialized = true;
        // During the tutorial the scroll detector is off, so the list stays at the fixed tutorial
        // position.
        if (gPlayer.data.inTutorialMode)
        {
            refs.scrollDetector.enabled = false;
        }
        else
        {
            refs.scrollDetector.enabled = true;
        }
        cUI.openingUI = false;
        // Runs after the screen is built so assets left from the previous screen can be released
        // before the loading view is hidden.
        Resources.UnloadUnusedAssets();
        GC.Collect();
        cLoadingView.Hide();
    }

    /// <summary>
    /// Unbinds the scene. After this, TickSlots still advances timers and levels but skips widget
    /// updates, because uiInitialized is false and refs is null.
    /// </summary>
    public static void OnClose()
    {
        refs = null;
        gSimulation.isRecipeCompleted = false;
        uiInitialized = false;
        activeDialogElements.Clear();
    }

    /// <summary>
    /// Updates the dollars label only when the lab is open; with refs null it does nothing.
    /// </summary>
    public static void RefreshBucks()
    {
        if (refs != null)
        {
            refs.dollars.text = gPlayer.data.dollars.ToString();
        }
    }

    /// <summary>
    /// Rebuilds every slot of one group from player data. Each slot is first cleared with
    /// HideDynamic, then shows its level, stars, recipe progress and the widgets for its state. The
    /// position of a slot in the list is its slot index.
    /// </summary>
    public static void LoadSlots(UpgradeType type)
    {
        refs.dollars.text = gPlayer.data.dollars.ToString();
        List<GameObject> listSlots;
        if (type == UpgradeType.coins)
        {
            listSlots = refs.coin_slot_set;
        }
        else if (type == UpgradeType.karma)
        {
            listSlots = refs.karma_slot_set;
        }
        else
        {
            listSlots = refs.special_slot_set;
        }

        int ix = 0;

        foreach (GameObject slotPrefab in listSlots)
        {
            pSlotReferences slotRefs = slotPrefab.GetComponent<pSlotReferences>();
            // Clearing first matters because a slot's state may have changed since the last call;
            // without it, buttons or bars from the old state would stay visible.
            HideDynamic(slotRefs);
            int level = 0;
            int researchId = 0;
            // These placeholders are replaced in every branch below; they only give the variables
            // a value before the branch is chosen.
            mUpgradeSlot upgradeSlot = new mUpgradeSlot();
            mRecipe recipe = new mRecipe();

            if (type == UpgradeType.coins)
            {
                level = GetLevelByCoinSlot(ix);
                researchId = GetIdByCoinSlot(ix);
                upgradeSlot = gPlayer.data.coinUpgrades[ix];
                recipe = cData.GetRecipeForCoinUpgrade(researchId, level);
            }
            else if (type == UpgradeType.karma)
            {
                level = GetLevelByKarmaSlot(ix);
                researchId = GetIdByKarmaSlot(ix);
                // Karma slots 0 to 3 are stored in data and later ones in dataExt starting at
                // index 0, so slot 4 reads dataExt.karmaUpgrades[0]. The same split appears in
                // TickSlots, StartResearch and ForwardSlotTime.
                if(ix > 3)
                    upgradeSlot = gPlayer.dataExt.karmaUpgrades[ix - 4];
                else
                    upgradeSlot = gPlayer.data.karmaUpgrades[ix];
                recipe = cData.GetRecipeForKarmaUpgrade(researchId, level);

                // For slots 0, 2 and 3 the name label is replaced when the card for that slot's
                // tier is revealed; otherwise the label keeps its scene text.
                if (ix == 0 && cData.isCardRevealed(gSimulation.shieldTier))
                    slotRefs.lblName.text = "超级\n盾型墙";
                else if (ix == 2 && cData.isCardRevealed(gSimulation.dozerTier))
                    slotRefs.lblName.text = "无敌\n超级推";
                else if (ix == 3 && cData.isCardRevealed(gSimulation.cannonTier))
                    slotRefs.lblName.text = "超级\n法克大炮";
            }
            else
            {
                level = GetLevelBySpecialSlot(ix);
                researchId = GetIdBySpecialSlot(ix);
                upgradeSlot = gPlayer.data.specialUpgrades[ix];
                recipe = cData.GetRecipeForSpecialUpgrade(researchId, level); 
            }

            // One star per level, so levelStars must hold at least as many entries as the highest
            // level; the level 10 checks below treat 10 as the top.
            slotRefs.lblLevel.text = level.ToString() + "级";
            for (int i = 0; i < level; i++)
            {
                NGUITools.SetActive(slotRefs.levelStars[i], true);
            }

            // The second argument picks which of the three prize positions is counted (0, 1 or 2),
            // matching the prize1, prize2 and prize3 fields of the recipe.
            int prizeCount1 = cData.GetUnconsumedPrizeCount(recipe.prize1 , 0);
            int prizeCount2 = cData.GetUnconsumedPrizeCount(recipe.prize2, 1);
            int prizeCount3 = cData.GetUnconsumedPrizeCount(recipe.prize3, 2);

            // A check replaces the count when the player holds enough of this prize, the slot is
            // maxed, or research is running (the prizes were already spent). Otherwise the label
            // shows held over needed, for example 2 held and 5 needed gives "2/5".
            if (prizeCount1 >= recipe.prize1Count  || (level == 10) || (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching))
            {
                NGUITools.SetActive(slotRefs.checks[0], true);
                NGUITools.SetActive(slotRefs.lblCount1.gameObject, false);
            }
            else
            {
                slotRefs.lblCount1.text = prizeCount1 + "/" + recipe.prize1Count;
                NGUITools.SetActive(slotRefs.lblCount1.gameObject, true);
            }

            if (prizeCount2 >= recipe.prize2Count || (level == 10) || (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching))
            {
                NGUITools.SetActive(slotRefs.checks[1], true);
                NGUITools.SetActive(slotRefs.lblCount2.gameObject, false);
            }
            else
            {
                slotRefs.lblCount2.text = prizeCount2 + "/" + recipe.prize2Count;
                NGUITools.SetActive(slotRefs.lblCount2.gameObject, true);
            }

            if (prizeCount3 >= recipe.prize3Count || (level == 10) || (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching))
            {
                NGUITools.SetActive(slotRefs.checks[2], true);
                NGUITools.SetActive(slotRefs.lblCount3.gameObject, false);
            }
            else
            {
                slotRefs.lblCount3.text = prizeCount3 + "/" + recipe.prize3Count;
                NGUITools.SetActive(slotRefs.lblCount3.gameObject, true);
            }

            // Exactly one state is shown: maxed at level 10, idle with research and instant
            // buttons, or researching with the progress bar and speed-up button. Costs come from
            // the row for the next level, so a level 3 slot reads researchSpeedups[4].
            if (level == 10)
            {
                NGUITools.SetActive(slotRefs.maxedOut, true);
            }
            else if (upgradeSlot.slotState == mUpgradeSlot.SlotState.none)
            {
                NGUITools.SetActive(slotRefs.btnResearch, true);
                NGUITools.SetActive(slotRefs.btnInstant, true);
                NGUITools.SetActive(slotRefs.lblInstantCost.gameObject, true);
                slotRefs.lblInstantCost.text = gEconomy.researchSpeedups[level + 1].instantCost.ToString();
            }
            else if (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching)
            {
                NGUITools.SetActive(slotRefs.fillBar, true);
                NGUITools.SetActive(slotRefs.fillBarCover, true);
                NGUITools.SetActive(slotRefs.btnSpeedUp, true);
                NGUITools.SetActive(slotRefs.lblTime.gameObject, true);
                NGUITools.SetActive(slotRefs.btnSpeedUp, true);
                NGUITools.SetActive(slotRefs.lblSpeedUpCost.gameObject, true);

                slotRefs.lblSpeedUpCost.text = gEconomy.researchSpeedups[level + 1].dollars.ToString();
            }
            ix++;
        }
    }

    /// <summary>
    /// Called repeatedly; it lets TickSlots run at most once per second of game time. With the
    /// stamp at 4.9, a call at 5.3 returns early and a call at 6.0 runs and moves the stamp to 6.0.
    /// </summary>
    public static void Tick()
    {
        float currentTime = Time.time;

        if (currentTime - coinTickStamp < 1)
        {
            return;
        }

        coinTickStamp = currentTime;

        TickSlots();
    }

    /// <summary>
    /// Checks every researching slot in all three groups, not just the visible tab. For each it
    /// works out the seconds left, updates the bar when the UI is open, and completes the research
    /// once less than one second remains.
    /// </summary>
    public static void TickSlots()
    { 
        int ix = 0;
        int level = 0;

        // Elapsed time is measured from the slot's stored DateTime with the system clock, so
        // progress depends on wall-clock time and not on how often Tick runs.
        System.DateTime currentTime = DateTime.Now;

        for (ix = 0; ix < gConstants.kSizeCoinUpgrades; ix++)
        {
            mUpgradeSlot upgradeSlot = gPlayer.data.coinUpgrades[ix];
            level = GetLevelByCoinSlot(ix);
            
            if (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching)
            {
                System.TimeSpan elapsed = currentTime.Subtract(upgradeSlot.researchStartTime);
                // Research length for the next level, so a level 2 slot uses
                // researchSpeedups[3].researchTime. secondsLeft is negative once the period has
                // passed.
                float researchPeriod = gEconomy.researchSpeedups[level  + 1].researchTime;
                double secondsLeft = researchPeriod - elapsed.TotalSeconds;
                // Removing and re-adding has the same effect as overwriting the entry for this
                // slot.
                if (!secondsLeftInUpgrade.ContainsKey(ix))
                    secondsLeftInUpgrade.Add(ix, secondsLeft);
                else
                {
                    secondsLeftInUpgrade.Remove(ix);
                    secondsLeftInUpgrade.Add(ix, secondsLeft);
                }
                if (uiInitialized)
                {
                    pSlotReferences slotRefs = refs.coin_slot_set[ix].GetComponent<pSlotReferences>();
                    UpdateResearchBar(slotRefs, elapsed, researchPeriod, secondsLeft); 
                } 

                // Completion threshold is under one second, so a slot with 0.6 seconds left
                // finishes now. The state is set to none before the level rises, so this slot is
                // not counted as researching on the next pass.
                if (secondsLeft < 1)
                {  
                    gPlayer.data.coinUpgrades[ix].slotState = mUpgradeSlot.SlotState.none;
                    IncLevelByCoinSlot(ix);
                    // The local level is raised to match the stored one, so the notification
                    // reports the new level, for example 4 after finishing research from 3.
                    level++;
                    cLabNotification.ShowNotification(UpgradeType.coins, ix, level, false, false);
                    // Unity's object test; false when refs is null or its component has been
                    // destroyed.
                    if (refs)
                        NGUITools.SetActive(refs.coin_slot_set[ix].GetComponent<pSlotReferences>().bgNeon, false); 

                    // On the main menu, the in-progress animation is turned off once cHud reports
                    // that no upgrade is still running.
                    if (cUI.activeId == cUI.UI.mainMenu)
                    { 
                        if (!cHud.IsUpgradeInprogress())
                        {
                            pUICommonReferences commonRefs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
                            NGUITools.SetActiveSelf(commonRefs.upgradeInProgressAnim, false);
                        }
                    }

                    // Reloads whichever tab is visible, then adds the shine effect to this slot's
                    // icon in the coin list, even when another tab is showing.
                    if (uiInitialized)
                    {
                        LoadSlots(currentTab);
                        pSlotReferences slotRefs = refs.coin_slot_set[ix].GetComponent<pSlotReferences>();
                        NGUITools.AddChild(slotRefs.imgIcon.gameObject, refs.shinePrefab);
                     
                    }
                }
            }
        }

        // Same steps as the coin loop, with the data and dataExt split for karma slots; this loop
        // does not record anything in secondsLeftInUpgrade.
        for (ix = 0; ix < gConstants.kSizeKarmaUpgrades; ix++)
        {
            mUpgradeSlot upgradeSlot;

        if(ix > 3)
            upgradeSlot = gPlayer.dataExt.karmaUpgrades[ix - 4];
        else
            upgradeSlot = gPlayer.data.karmaUpgrades[ix];

        level = GetLevelByKarmaSlot(ix);
            
            if (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching)
            {
                System.TimeSpan elapsed = currentTime.Subtract(upgradeSlot.researchStartTime);
                float researchPeriod = gEconomy.researchSpeedups[level  + 1].researchTime;
                double secondsLeft = researchPeriod - elapsed.TotalSeconds;
                if (uiInitialized)
                {
                    pSlotReferences slotRefs = refs.karma_slot_set[ix].GetComponent<pSlotReferences>();
                    UpdateResearchBar(slotRefs, elapsed, researchPeriod, secondsLeft); 
                } 

                if (secondsLeft < 1)
                {
                    // The state is reset in the same store the slot was read from, using the
                    // offset of 4 for later slots.
                    if(ix > 3)
                        gPlayer.dataExt.karmaUpgrades[ix - 4].slotState = mUpgradeSlot.SlotState.none;
                    else
                        gPlayer.data.karmaUpgrades[ix].slotState = mUpgradeSlot.SlotState.none;

                    IncLevelByKarmaSlot(ix);
                    level++;
                    cLabNotification.ShowNotification(UpgradeType.karma, ix, level, false, false);
                    if (refs)
                        NGUITools.SetActive(refs.karma_slot_set[ix].GetComponent<pSlotReferences>().bgNeon, false);

                    if (cUI.activeId == cUI.UI.mainMenu)
                    {
                        if (!cHud.IsUpgradeInprogress())
                        {
                            pUICommonReferences commonRefs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
                            NGUITools.SetActiveSelf(commonRefs.upgradeInProgressAnim, false);
                        }
                    }

                    if (uiInitialized)
                    {
                        LoadSlots(currentTab);
                        pSlotReferences slotRefs = refs.karma_slot_set[ix].GetComponent<pSlotReferences>();
                        NGUITools.AddChild(slotRefs.imgIcon.gameObject, refs.shinePrefab);
                    }
                }
            }
        }

        // Same steps as the coin loop for the special group, which is held entirely in data.
        for (ix = 0; ix < gConstants.kSizeSpecialUpgrades; ix++)
        {
            mUpgradeSlot upgradeSlot = gPlayer.data.specialUpgrades[ix];
            level = GetLevelBySpecialSlot(ix);
            
            if (upgradeSlot.slotState == mUpgradeSlot.SlotState.researching)
            {
                System.TimeSpan elapsed = currentTime.Subtract(upgradeSlot.researchStartTime);
                float researchPeriod = gEconomy.researchSpeedups[level + 1].researchTime;
                double secondsLeft = researchPeriod - elapsed.TotalSeconds;
                if (uiInitialized)
                {
                    pSlotReferences slotRefs = refs.special_slot_set[ix].GetComponent<pSlotReferences>();
                    UpdateResearchBar(slotRefs, elapsed, researchPeriod, secondsLeft); 
                } 

                if (secondsLeft < 1)
                {
                    gPlayer.data.specialUpgrades[ix].slotState = mUpgradeSlot.SlotState.none;
                    IncLevelBySpecialSlot(ix);
                    level++;
                    cLabNotification.ShowNotification(UpgradeType.special, ix, level, false, false);
                    if (refs)
                        NGUITools.SetActive(refs.special_slot_set[ix].GetComponent<pSlotReferences>().bgNeon, false);

                    if (cUI.activeId == cUI.UI.mainMenu)
                    {
                        if (!cHud.IsUpgradeInprogress())
                        {
                            pUICommonReferences commonRefs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
                            NGUITools.SetActiveSelf(commonRefs.upgradeInProgressAnim, false);
                        }
                    }

                    if (uiInitialized)
                    {
                        LoadSlots(currentTab);
                        pSlotReferences slotRefs = refs.special_slot_set[ix].GetComponent<pSlotReferences>();
                        NGUITools.AddChild(slotRefs.imgIcon.gameObject, refs.shinePrefab);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the bar fill to the elapsed share of the period, capped at 1, and writes the time left
    /// as text. Hours and minutes appear only when non-zero: 3725 seconds gives "1h 2m 5s", 45
    /// seconds gives "45s". TimeSpan.Hours is the hour part only, so whole days are not included.
    /// </summary>
    private static void UpdateResearchBar(pSlotReferences slotRefs, System.TimeSpan elapsedTime, float researchPeriod, double timeLeft)
    {
        TimeSpan timeLeftSpan = TimeSpan.FromSeconds(timeLeft);
        // For 30 of 120 seconds elapsed the fill is 0.25; once elapsed passes the period the cap
        // keeps it at 1.
        slotRefs.fillBar.GetComponent<UIFilledSprite>().fillAmount = Mathf.Min(1, (float)elapsedTime.TotalSeconds / researchPeriod);
        string remaining = string.Empty;
        if (timeLeftSpan.Hours > 0)
        {
            remaining = remaining + timeLeftSpan.Hours.ToString() + "h ";
        }

        if (timeLeftSpan.Minutes > 0)
        {
            remaining = remaining + timeLeftSpan.Minutes.ToString() + "m ";
        }
        remaining = remaining + timeLeftSpan.Seconds.ToString() + "s";
        slotRefs.lblTime.text = remaining;
    }

    /// <summary>
    /// Switches off every widget that depends on level or state, so LoadSlots can turn on just the
    /// ones that apply. The name label and icon are left as they are.
    /// </summary>
    public static void HideDynamic(pSlotReferences slotRefs)
    {
        foreach (GameObject levelStar in slotRefs.levelStars)
        {
            NGUITools.SetActive(levelStar, false);
        }

        foreach (GameObject check in slotRefs.checks)
        {
            NGUITools.SetActiveSelf(check, false);
        }

        NGUITools.SetActive(slotRefs.fillBar, false);
        NGUITools.SetActive(slotRefs.fillBarCover, false);
        NGUITools.SetActive(slotRefs.btnResearch, false);
        NGUITools.SetActive(slotRefs.btnSpeedUp, false);
        NGUITools.SetActive(slotRefs.maxedOut, false);
        NGUITools.SetActive(slotRefs.lblTime.gameObject, false);
        NGUITools.SetActive(slotRefs.btnInstant, false);
        NGUITools.SetActive(slotRefs.lblInstantCost.gameObject, false);
        NGUITools.SetActive(slotRefs.lblSpeedUpCost.gameObject, false);
    }

    /// <summary>
    /// Shows one group's slots and that tab's header art, fills the slots with LoadSlots, hides the
    /// other two groups, then moves the scroll camera. The call returns at once when the tab is
    /// already current, unless forceTab is set.
    /// </summary>
    public static void SetTab(UpgradeType id, bool forceTab = false)
    {
        if (currentTab == id && !forceTab) return;
        currentTab = id;
        int i = 0;

        if (id == UpgradeType.coins)
        {
            foreach (GameObject slot in refs.coin_slot_set)
            {
                NGUITools.SetActive(slot, true);
                // The recipe slot index is compared with the 0-based list position, so only the
                // slot whose recipe just completed gets the neon background.
                if (gSimulation.isRecipeCompleted && i == gSimulation.recipeCompleteInfo.slot)
                {
                    NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, true); 
                }
                else
                {
                    NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, false); 
                }
                i++;
            }

            NGUITools.SetActive(refs.tab_coins, true);
            NGUITools.SetActive(refs.bg_coins, true);
            NGUITools.SetActive(refs.tab_karma, false);
            NGUITools.SetActive(refs.tab_special, false);
            NGUITools.SetActive(refs.bg_karma, false);
            NGUITools.SetActive(refs.bg_special, false);
            
            NGUITools.SetActive(refs.textCoinsOn, true);
            NGUITools.SetActive(refs.textKarmaOn, false);
            NGUITools.SetActive(refs.textSpecialsOn, false);

            NGUITools.SetActive(refs.textCoinsOff, false);
            NGUITools.SetActive(refs.textKarmaOff, true);
            NGUITools.SetActive(refs.textSpecialsOff, true);

            NGUITools.SetActive(refs.tileCoins, true); 
            NGUITools.SetActive(refs.tileKarma, false);
            NGUITools.SetActive(refs.tileSpecial, false);

            // LoadSlots touches only the coin list, so hiding the other groups after it does not
            // undo its work.
            LoadSlots(UpgradeType.coins);

            foreach (GameObject slot in refs.karma_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
            foreach (GameObject slot in refs.special_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
        }
        else if (id == UpgradeType.karma)
        {
            i = 0;
            foreach (GameObject slot in refs.karma_slot_set)
            {
                NGUITools.SetActive(slot, true);

                // Karma slots after index 3 depend on the tornado card: until it is revealed, the
                // upgrade widgets are hidden and a quest button is shown instead, and the neon
                // background is left unchanged.
                if (i > 3)
                {
                    if (!cData.isCardRevealed(gSimulation.tornadoTier))
                    {
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().unlockStates, false);
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().btnQuest, true);
                    }
                    else
                    {
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().unlockStates, true);
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().btnQuest, false);
                        
                        if (gSimulation.isRecipeCompleted && i == gSimulation.recipeCompleteInfo.slot)
                        {
                            NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, true); 
                        }
                        else
                        {
                            NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, false); 
                        }
                    }
                }
                else
                {
                    if (gSimulation.isRecipeCompleted && i == gSimulation.recipeCompleteInfo.slot)
                    {
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, true); 
                    }
                    else
                    {
                        NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, false); 
                    }
                }
                i++;
            }

            NGUITools.SetActive(refs.tab_karma, true);
            NGUITools.SetActive(refs.bg_karma, true);
            NGUITools.SetActive(refs.tab_coins, false);
            NGUITools.SetActive(refs.tab_special, false);
            NGUITools.SetActive(refs.bg_coins, false);
            NGUITools.SetActive(refs.bg_special, false);
        
            NGUITools.SetActive(refs.textCoinsOn, false);
            NGUITools.SetActive(refs.textKarmaOn, true);
            NGUITools.SetActive(refs.textSpecialsOn, false);


            NGUITools.SetActive(refs.textCoinsOff, true);
            NGUITools.SetActive(refs.textKarmaOff, false);
            NGUITools.SetActive(refs.textSpecialsOff, true);

            NGUITools.SetActive(refs.tileCoins, false);
            NGUITools.SetActive(refs.tileKarma, true);
            NGUITools.SetActive(refs.tileSpecial, false);

            LoadSlots(UpgradeType.karma);

            foreach (GameObject slot in refs.coin_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
            foreach (GameObject slot in refs.special_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
        }
        else
        {
            // The special branch is also taken for any value that is neither coins nor karma.
            i = 0;
            foreach (GameObject slot in refs.special_slot_set)
            {
                NGUITools.SetActive(slot, true);
                if (gSimulation.isRecipeCompleted && i == gSimulation.recipeCompleteInfo.slot)
                {
                    NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, true); 
                }
                else
                {
                    NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, false); 
                }
                i++;
            }

            NGUITools.SetActive(refs.tab_special, true);
            NGUITools.SetActive(refs.bg_special, true);
            NGUITools.SetActive(refs.tab_coins, false);
            NGUITools.SetActive(refs.tab_karma, false);
            NGUITools.SetActive(refs.bg_karma, false);
            NGUITools.SetActive(refs.bg_coins, false);
            
            NGUITools.SetActive(refs.textCoinsOn, false);
            NGUITools.SetActive(refs.textKarmaOn, false);
            NGUITools.SetActive(refs.textSpecialsOn, true);

            NGUITools.SetActive(refs.textCoinsOff, true);
            NGUITools.SetActive(refs.textKarmaOff, true);
            NGUITools.SetActive(refs.textSpecialsOff, false);

            NGUITools.SetActive(refs.tileCoins, false);
            NGUITools.SetActive(refs.tileKarma, false);
            NGUITools.SetActive(refs.tileSpecial, true);

            LoadSlots(UpgradeType.special);

            foreach (GameObject slot in refs.karma_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
            foreach (GameObject slot in refs.coin_slot_set)
            {
                NGUITools.SetActive(slot, false);
            }
        }
        // The camera's motion is stopped before it is moved, so it stays at the new position. The
        // offset is then set back to 1200 so later tab changes use that position.
        refs.draggable_camera.Stop();
        refs.draggable_camera.camera.transform.localPosition = new Vector3(0, dragCameraOffset, 0);
        dragCameraOffset = 1200f;
        // Both panels are refreshed after slots were switched on and off.
        refs.main_panel.Refresh();
        refs.scroll_panel.Refresh();
    }

    /// <summary>
    /// Starts research on a slot of the current tab; the button passes a 1-based number, so 3 means
    /// slot 2. The recipe is the one for the slot's current level. With too few prizes it shows a
    /// dialog and returns before anything is spent; otherwise it spends the prizes, marks the slot
    /// researching from now and redraws.
    /// </summary>
    public static void StartResearch(int ix)
    {
        ix--;

        mRecipe recipe = new mRecipe();
        int level = 0;
        int researchId = 0;
        if (currentTab == UpgradeType.coins)
        {
            level = GetLevelByCoinSlot(ix);
            researchId = GetIdByCoinSlot(ix);
            recipe = cData.GetRecipeForCoinUpgrade(researchId, level);
        }
        else if (currentTab == UpgradeType.karma)
        {
            level = GetLevelByKarmaSlot(ix);
            researchId = GetIdByKarmaSlot(ix);
            recipe = cData.GetRecipeForKarmaUpgrade(researchId, level);
        }
        else
        {
            level = GetLevelBySpecialSlot(ix);
            researchId = GetIdBySpecialSlot(ix);
            recipe = cData.GetRecipeForSpecialUpgrade(researchId, level);
        }

        // All three prize counts are checked before any prize is spent, so a failing check leaves
        // the inventory unchanged.
        if (!PlayerHasItems(recipe))
        {
            ShowNeedRecipeDialog();
            return;
        }
        cData.ConsumePrize(recipe.prize1, 0, recipe.prize1Count);
        cData.ConsumePrize(recipe.prize2, 1, recipe.prize2Count);
        cData.ConsumePrize(recipe.prize3, 2, recipe.prize3Count);

        // One timestamp is taken before the branch and then used as the start time in whichever
        // store holds the slot.
        DateTime now = System.DateTime.Now;
        if (currentTab == UpgradeType.coins)
        {
            gPlayer.data.coinUpgrades[ix].researchStartTime = now;
            gPlayer.data.coinUpgrades[ix].slotState = mUpgradeSlot.SlotState.researching;
        }
        else if (currentTab == UpgradeType.karma)
        {
            // Karma slots after index 3 live in dataExt at index minus 4, the same mapping
            // LoadSlots and TickSlots use.
            if(ix > 3)
            {
                gPlayer.dataExt.karmaUpgrades[ix - 4].researchStartTime = now;
                 gPlayer.dataExt.karmaUpgrades[ix - 4].slotState = mUpgradeSlot.SlotState.researching;
            }
            else
            {
                gPlayer.data.karmaUpgrades[ix].researchStartTime = now;
                 gPlayer.data.karmaUpgrades[ix].slotState = mUpgradeSlot.SlotState.researching;
            }           
        }
        else
        {
            gPlayer.data.specialUpgrades[ix].researchStartTime = now;
            gPlayer.data.specialUpgrades[ix].slotState = mUpgradeSlot.SlotState.researching;
        }
        
        // Redraws the tab and runs a timer pass right away, so the bar and remaining time appear
        // without waiting for the next Tick.
        LoadSlots(currentTab);
        TickSlots();

        // The notification gets the target level, one above the level the recipe was looked up
        // with.
        cLabNotification.ShowNotification(currentTab, ix, level + 1, true, false);
    }

    /// <summary>
    /// True only when all three prize positions meet their counts; evaluation stops at the first
    /// shortfall.
    /// </summary>
    public static bool PlayerHasItems(mRecipe recipe)
    {
        if (cData.GetUnconsumedPrizeCount(recipe.prize1, 0) >= recipe.prize1Count &&
            cData.GetUnconsumedPrizeCount(recipe.prize2, 1) >= recipe.prize2Count &&
            cData.GetUnconsumedPrizeCount(recipe.prize3, 2) >= recipe.prize3Count)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shows the not-enough-dollars dialog. Regular parts are switched on, tweenable parts also
    /// replay their scale tween, and every part is recorded for HideDialog. Scene cameras stop
    /// taking input while the dialog is up.
    /// </summary>
    public static void ShowNeedDollarsDialog()
    {
        foreach (GameObject dlgItem in refs.dlgNeedDollarsRegular)
        {
            Activate(dlgItem);
        }

        foreach (GameObject dlgItem in refs.dlgNeedDollarsTweenables)
        {
            ActivateWithTween(dlgItem);
        }

        DisableMasks();

    }

    /// <summary>
    /// Same steps as ShowNeedDollarsDialog for the dialog shown when a recipe's prizes are missing.
    /// </summary>
    public static void ShowNeedRecipeDialog()
    {
        foreach (GameObject dlgItem in refs.dlgNeedRecipeRegular)
        {
            Activate(dlgItem);
        }

        foreach (GameObject dlgItem in refs.dlgNeedRecipeTweenables)
        {
            ActivateWithTween(dlgItem);
        }

        DisableMasks();
    }

    /// <summary>
    /// A zero mask stops the scroll and background cameras from receiving UI events; HideDialog
    /// restores them from each camera's culling mask.
    /// </summary>
    private static void DisableMasks()
    {
        refs.camScroller.eventReceiverMask = 0;
        refs.camBackground.eventReceiverMask = 0;
    }

    /// <summary>
    /// Speeds up research on a slot of the current tab for the dollar price in the next level's
    /// row. With too few dollars it shows a dialog and returns; otherwise it takes the dollars and
    /// moves the start time back so the next TickSlots pass finishes the research.
    /// </summary>
    public static void DoSpeedUp(int ix)
    {
        ix--;

        int level = 0;
        if (currentTab == UpgradeType.coins)
        {
            level = GetLevelByCoinSlot(ix);
        }
        else if (currentTab == UpgradeType.karma)
        {
            level = GetLevelByKarmaSlot(ix);
        }
        else
        {
            level = GetLevelBySpecialSlot(ix);
        }

        int cost = gEconomy.researchSpeedups[level + 1].dollars;

        if (cost > gPlayer.data.dollars)
        {
            ShowNeedDollarsDialog();
            return;
        }
        gPlayer.data.dollars -= cost;

        ForwardSlotTime(currentTab, level, ix);
    }
  
    /// <summary>
    /// Raises a slot's level at once, with no research period. With automation on, the tab is taken
    /// from upgradeType (any type other than coinup or karma means special), nothing is charged and
    /// the slot widgets are not redrawn. Otherwise it uses currentTab and charges the next level's
    /// instant cost.
    /// </summary>
    public static void DoInstantUpgrade(int ix , mRecipeCompleteDialogInfo.UpgradeType upgradeType = mRecipeCompleteDialogInfo.UpgradeType.coinup)
    {
        ix--;
        
        int level = 0;
        if (cStats.isAutomationOn)
        {
            if (upgradeType == mRecipeCompleteDialogInfo.UpgradeType.coinup)
            {
                currentTab = UpgradeType.coins;
            }
            else if (upgradeType == mRecipeCompleteDialogInfo.UpgradeType.karma)
            {
                currentTab = UpgradeType.karma;
            }
            else
            {
                currentTab = UpgradeType.special;
            }
        }
        if (currentTab == UpgradeType.coins)
        {
            level = GetLevelByCoinSlot(ix);
        }
        else if (currentTab == UpgradeType.karma)
        {
            level = GetLevelByKarmaSlot(ix);
        }
        else
        {
            level = GetLevelBySpecialSlot(ix);
        }

        // The dollar check happens after the level lookup, so the cost row matches the current
        // level, for example researchSpeedups[6] for a level 5 slot.
        if (!cStats.isAutomationOn)
        {
            int cost = gEconomy.researchSpeedups[level + 1].instantCost;

            if (cost > gPlayer.data.dollars)
            {
                ShowNeedDollarsDialog();
                return;
            }
            gPlayer.data.dollars -= cost;
        }
       

        if (currentTab == UpgradeType.coins)
        {
            IncLevelByCoinSlot(ix);
        }
        else if (currentTab == UpgradeType.karma)
        {
            IncLevelByKarmaSlot(ix);
        }
        else
        {
            IncLevelBySpecialSlot(ix);
        }
        // The last two flags are false and true here; StartResearch passes true and false, and
        // TickSlots passes false and false.
        cLabNotification.ShowNotification(currentTab, ix, level + 1, false, true);
        if (!cStats.isAutomationOn)
        {
            LoadSlots(currentTab);
            List<GameObject> listSlots;
            if (currentTab == UpgradeType.coins)
                listSlots = refs.coin_slot_set;
            else if (currentTab == UpgradeType.karma)
                listSlots = refs.karma_slot_set;
            else
                listSlots = refs.special_slot_set;
            // ix is already 0-based here, so it picks the same slot that was upgraded.
            pSlotReferences slotRefs = listSlots[ix].GetComponent<pSlotReferences>();
            NGUITools.AddChild(slotRefs.imgIcon.gameObject, refs.shinePrefab);
        }
    }

    /// <summary>
    /// Moves a slot's start time back by one full research period for the level given. Start time T
    /// becomes T minus 600 seconds for a 600 second period, so elapsed is at least the period and
    /// TickSlots sees no more than 0 seconds left.
    /// </summary>
    public static void ForwardSlotTime(UpgradeType type, int level, int ix)
    {
        float researchPeriod = gEconomy.researchSpeedups[level + 1].researchTime;
        if (type == UpgradeType.coins)
        {
            gPlayer.data.coinUpgrades[ix].researchStartTime = gPlayer.data.coinUpgrades[ix].researchStartTime.AddSeconds(-1 * researchPeriod);
        }
        else if (type == UpgradeType.karma)
        {
            if(ix > 3)
            {
                gPlayer.dataExt.karmaUpgrades[ix - 4].researchStartTime = gPlayer.dataExt.karmaUpgrades[ix - 4].researchStartTime.AddSeconds(-1 * researchPeriod);
            }
            else
            {
                gPlayer.data.karmaUpgrades[ix].researchStartTime = gPlayer.data.karmaUpgrades[ix].researchStartTime.AddSeconds(-1 * researchPeriod);
            }
        }
        else
        {
            gPlayer.data.specialUpgrades[ix].researchStartTime = gPlayer.data.specialUpgrades[ix].researchStartTime.AddSeconds(-1 * researchPeriod);
        }
    }

    /// <summary>
    /// Public entry point that closes any open lab dialog.
    /// </summary>
    public static void DialogClosed()
    {
        HideDialog();
    }

    /// <summary>
    /// Switches off every recorded dialog part, gives both cameras their event masks back from
    /// their culling masks, and empties the list so the next dialog starts fresh.
    /// </summary>
    private static void HideDialog()
    {
        foreach (GameObject dlgItem in activeDialogElements)
        {
            NGUITools.SetActive(dlgItem, false);
        }
        refs.camScroller.eventReceiverMask = refs.camScroller.camera.cullingMask;
        refs.camBackground.eventReceiverMask = refs.camBackground.camera.cullingMask;
        activeDialogElements.Clear();
    }

    /// <summary>
    /// Shows a dialog part and records it so HideDialog can switch it off later.
    /// </summary>
    private static void Activate(GameObject dlgItem)
    {
        NGUITools.SetActive(dlgItem, true);
        activeDialogElements.Add(dlgItem);
    }

    /// <summary>
    /// Like Activate, but also restarts the part's scale tween with a 0.2 second duration; Reset
    /// puts the tween back at its start so it plays again on each opening.
    /// </summary>
    private static void ActivateWithTween(GameObject dlgItem)
    {
        NGUITools.SetActive(dlgItem, true);
        TweenScale tween = dlgItem.GetComponent<TweenScale>();
        tween.enabled = true;
        tween.duration = 0.2f;
        tween.Reset();
        activeDialogElements.Add(dlgItem);
    }

    /// <summary>
    /// Maps coin slots 0 to 9 to the player's level fields. Any other index logs a message and
    /// returns -1, which callers use as is; for example researchSpeedups[level + 1] would then read
    /// row 0.
    /// </summary>
    public static int GetLevelByCoinSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return gPlayer.data.levelBonusCoin;
            case 1:
                return gPlayer.data.levelXPCoin;
            case 2:
                return gPlayer.data.levelMagnetCoin;
            case 3:
                return gPlayer.data.levelKarmaCoin;
            case 4:
                return gPlayer.data.levelCoinBlitz;
            case 5:
                return gPlayer.data.levelCometCoin;
            case 6:
                return gPlayer.data.levelSidePortalCoin;
            case 7:
                return gPlayer.data.levelPrizeCoin;
            case 8:
                return gPlayer.data.levelPremiumCoin;
            case 9:
                return gPlayer.data.levelJokerCoin;
            default:
                Debug.Log("Invalid Lab Slot");
                return -1;
        }
    }

    /// <summary>
    /// Adds one to the level field of a coin slot. There is no upper bound here; LoadSlots is what
    /// treats level 10 as maxed.
    /// </summary>
    public static void IncLevelByCoinSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                gPlayer.data.levelBonusCoin += 1;
                break;
            case 1:
                gPlayer.data.levelXPCoin += 1;
                break;
            case 2:
                gPlayer.data.levelMagnetCoin += 1;
                break;
            case 3:
                gPlayer.data.levelKarmaCoin += 1;
                break;
            case 4:
                gPlayer.data.levelCoinBlitz += 1;
                break;
            case 5:
                gPlayer.data.levelCometCoin += 1;
                // Reaching level 10 on this slot unlocks the Reign of Fire achievement once. The flag
                // is never cleared here.
                if (gPlayer.dataExt.achievements[gConstants.kReignOfFire] == gConstants.kAchievementLocked && gPlayer.data.levelCometCoin >= 10)
                {
                    gPlayer.dataExt.achievements[gConstants.kReignOfFire] = gConstants.kAchievementUnLocked;
                }
                break;
            case 6:
                gPlayer.data.levelSidePortalCoin += 1;
                break;
            case 7:
                gPlayer.data.levelPrizeCoin += 1;
                break;
            case 8:
                gPlayer.data.levelPremiumCoin += 1;
                break;
            case 9:
                gPlayer.data.levelJokerCoin += 1;
                break;
            default:
                Debug.Log("Invalid Lab Slot (inc)");
                break;
        }
    }

    /// <summary>
    /// Research id for a coin slot is the slot index plus 2, giving ids 2 to 11; any other index
    /// logs and returns -1.
    /// </summary>
    public static int GetIdByCoinSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return 2;
            case 1:
                return 3;
            case 2:
                return 4;
            case 3:
                return 5;
            case 4:
                return 6;
            case 5:
                return 7;
            case 6:
                return 8;
            case 7:
                return 9;
            case 8:
                return 10;
            case 9:
                return 11;
            default:
                Debug.Log("Invalid Lab Slot");
                return -1;
        }
    }

    /// <summary>
    /// Research id for a karma slot is the slot index plus 1, giving ids 1 to 5; any other index
    /// logs and returns -1.
    /// </summary>
    public static int GetIdByKarmaSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return 1;
            case 1:
                return 2;
            case 2:
                return 3;
            case 3:
                return 4;
            case 4:
                return 5;
            default:
                Debug.Log("Invalid Karma Slot");
                return -1;
        }
    }

    /// <summary>
    /// Research id for a special slot is the slot index plus 1, giving ids 1 to 4; any other index
    /// logs and returns -1.
    /// </summary>
    public static int GetIdBySpecialSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return 1;
            case 1:
                return 2;
            case 2:
                return 3;
            case 3:
                return 4;
            default:
                Debug.Log("Invalid Special Slot");
                return -1;
        }
    }

    /// <summary>
    /// Maps karma slots 0 to 4 to level fields; slot 4 is the only one read from dataExt, matching
    /// where its upgrade slot is stored.
    /// </summary>
    public static int GetLevelByKarmaSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return gPlayer.data.levelPowerupCoinCage;
            case 1:
                return gPlayer.data.levelPowerupCoinQuake;
            case 2:
                return gPlayer.data.levelPowerupMegaDozer;
            case 3:
                return gPlayer.data.levelPowerupCoinCannon;
            case 4:
                return gPlayer.dataExt.levelPowerupTornado;
            default:
                Debug.Log("Invalid Lab Slot");
                return -1;
        }
    }

    /// <summary>
    /// Adds one to a karma slot's level field, using dataExt for slot 4 just as GetLevelByKarmaSlot
    /// reads it.
    /// </summary>
    public static void IncLevelByKarmaSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                gPlayer.data.levelPowerupCoinCage += 1;
                break;
            case 1:
                gPlayer.data.levelPowerupCoinQuake += 1;
                break;
            case 2:
                gPlayer.data.levelPowerupMegaDozer += 1;
                break;
            case 3:
                gPlayer.data.levelPowerupCoinCannon += 1;
                break;
            case 4:
                gPlayer.dataExt.levelPowerupTornado += 1;
                break;
            default:
                Debug.Log("Invalid Lab Slot (inc)");
                break;
        }
    }

    /// <summary>
    /// Maps special slots 0 to 3 to level fields; any other index logs and returns -1.
    /// </summary>
    public static int GetLevelBySpecialSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                return gPlayer.data.levelCoinRegenTime;
            case 1:
                return gPlayer.data.levelCoinRegenTotal;
            case 2:
                return gPlayer.data.levelPrizeLuck;
            case 3:
                return gPlayer.data.levelSpecialCoinLuck;
            default:
                Debug.Log("Invalid Lab Slot");
                return -1;
        }
    }

    /// <summary>
    /// Adds one to a special slot's level field, with no upper bound; an unknown index only logs.
    /// </summary>
    public static void IncLevelBySpecialSlot(int slot)
    {
        switch (slot)
        {
            case 0:
                gPlayer.data.levelCoinRegenTime += 1;
                break;
            case 1:
                gPlayer.data.levelCoinRegenTotal += 1;
                break;
            case 2:
                gPlayer.data.levelPrizeLuck += 1;
                break;
            case 3:
                gPlayer.data.levelSpecialCoinLuck += 1;
                break;
            default:
                Debug.Log("Invalid Lab Slot (inc)");
                break;
        }
    }

    /// <summary>
    /// Spends the prizes of a slot's current-level recipe without starting research or changing the
    /// slot state. It takes a 1-based number like the other entry points, and with automation on it
    /// sets currentTab from upgradeType the same way DoInstantUpgrade does.
    /// </summary>
    public static void StatsConsume(int ix, mRecipeCompleteDialogInfo.UpgradeType upgradeType = mRecipeCompleteDialogInfo.UpgradeType.coinup)
    {
        ix--;

        mRecipe recipe = new mRecipe();
        int level = 0;
        int researchId = 0;
        if (cStats.isAutomationOn)
        {
            if (upgradeType == mRecipeCompleteDialogInfo.UpgradeType.coinup)
            {
                currentTab = UpgradeType.coins;
            }
            else if (upgradeType == mRecipeCompleteDialogInfo.UpgradeType.karma)
            {
                currentTab = UpgradeType.karma;
            }
            else
            {
                currentTab = UpgradeType.special;
            }
        }
        if (currentTab == UpgradeType.coins)
        {
            level = GetLevelByCoinSlot(ix);
            researchId = GetIdByCoinSlot(ix);
            recipe = cData.GetRecipeForCoinUpgrade(researchId, level);
        }
        else if (currentTab == UpgradeType.karma)
        {
            level = GetLevelByKarmaSlot(ix);
            researchId = GetIdByKarmaSlot(ix);
            recipe = cData.GetRecipeForKarmaUpgrade(researchId, level);
        }
        else
        {
            level = GetLevelBySpecialSlot(ix);
            researchId = GetIdBySpecialSlot(ix);
            recipe = cData.GetRecipeForSpecialUpgrade(researchId, level);
        }
        // When prizes are short this only logs the tab, research id and recipe contents; it does
        // not return, so the ConsumePrize calls below run either way.
        if (!PlayerHasItems(recipe))
        {
            Debug.Log("NO RECIPE BUG!");
            Debug.Log("Current tab=" + currentTab);
            Debug.Log("Current slot=" + researchId);
            Debug.Log("consumption time Recipe     1st Prize : " + recipe.prize1 + "count " + recipe.prize1Count + "   2nd prize : " + recipe.prize2 + "count " + recipe.prize2Count + "   3rd prize : " + recipe.prize3 + "count " + recipe.prize3Count);
        }
        cData.ConsumePrize(recipe.prize1, 0, recipe.prize1Count);
        cData.ConsumePrize(recipe.prize2, 1, recipe.prize2Count);
        cData.ConsumePrize(recipe.prize3, 2, recipe.prize3Count);
    }
}
