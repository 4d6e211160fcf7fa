/*
 * Loads saved player state, or sets first-run defaults, and parses a comma-separated economy text
 * asset into the global tables in gEconomy and the tuning values in gSimulation. LoadEconomy reads
 * the file section by section. It passes each data row, already split on commas, to the Load*
 * method picked by the section tag. Those methods read fixed column positions through toInt,
 * toFloat and toChar, which treat an empty or "-" cell as zero. Call order matters: SetDefaultData
 * reads default coins and dollars from gEconomy.generalSettings, so the economy should load first,
 * and LoadLevels reads gSimulation values that the [GSIMULATION] section sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class cSettingsLoader
{
    private static Dictionary<string, int> sectionIndex;

    /// <summary>
    /// Replaces gPlayer.dataExt with a fresh instance before cPlayerPrefs.Load runs. When Load
    /// returns false, SetDefaultData supplies the data and prefsLoaded records false, so other code
    /// can tell a restored save from a fresh one.
    /// </summary>
    public static void LoadPrefs()
    {
        //initialize 
        gPlayer.dataExt = new mPlayerExt();

        if (cPlayerPrefs.Load())
        {
            Debug.Log("Loading prefs for first time......");

            gSimulation.prefsLoaded = true;
        }
        else
        {
            Debug.Log("Setting default table......");

            SetDefaultData();
            gSimulation.prefsLoaded = false;
        }
        // Runs in both branches, so the extended data is loaded whether or not the main prefs were
        // found.
        gPlayer.dataExt.Load();

        // Resets the regen clock to now and refills the limiter to 5 in idle mode, overwriting any
        // values the [GSIMULATION] row gave these same fields.
        gSimulation.regenTimerLastUpdateStamp = Time.time;
        gSimulation.limiterCount = 5;
        gSimulation.limiterMode = gConstants.kLimiterModeIdle;
    }

    /// <summary>
    /// Same flow as LoadPrefs, with three differences: it leaves gSimulation.prefsLoaded untouched,
    /// it sets cTable.matchDozerPosition when a save was restored, and it also seeds regenTimer
    /// from cData.GetOnlineRegenRate.
    /// </summary>
    public static void InitGameData()
    {
        //initialize 
        gPlayer.dataExt = new mPlayerExt();

        if (cPlayerPrefs.Load())
        {
            Debug.LogError("Loading prefs for first time......");

            cTable.matchDozerPosition = true;
        }
        else
        {
            Debug.LogError("Setting default table......");

            SetDefaultData();
        }

        gPlayer.dataExt.Load();

        gSimulation.regenTimer = cData.GetOnlineRegenRate();
        gSimulation.regenTimerLastUpdateStamp = Time.time;
        gSimulation.limiterCount = 5;
        gSimulation.limiterMode = gConstants.kLimiterModeIdle;
    }

    /// <summary>
    /// Builds a new mPlayer that replaces any previous gPlayer.data. Sound and notifications start
    /// on, the tutorial is active with no tutorial id yet (-1), the player is at level 1 and every
    /// upgrade level is 1.
    /// </summary>
    public static void SetDefaultData()
    {
        gPlayer.data = new mPlayer();
        gPlayer.data.soundOn = true;
        gPlayer.data.notificationsOn = true;
        gPlayer.data.inTutorialMode = true;
        gPlayer.data.tutorialId = -1;
		gPlayer.data.level = 1;
        gPlayer.data.xp = 1;
		// Starting coins and dollars come from the economy's general settings, so if LoadEconomy
		// has not run yet they take whatever generalSettings holds at that moment.
		gPlayer.data.coins = gEconomy.generalSettings.defaultCoins;
		gPlayer.data.spinTokens = 1;
		gPlayer.data.dollars = gEconomy.generalSettings.defaultDollars;
		
		gPlayer.data.levelBonusCoin = 1;
		gPlayer.data.levelXPCoin = 1;
		gPlayer.data.levelMagnetCoin = 1;
		gPlayer.data.levelKarmaCoin = 1;
        gPlayer.data.levelCoinBlitz = 1;
        gPlayer.data.levelCometCoin = 1;
        gPlayer.data.levelSidePortalCoin = 1;

        gPlayer.data.levelPrizeCoin = 1;
        gPlayer.data.levelPremiumCoin = 1;
        gPlayer.data.levelJokerCoin = 1;

        gPlayer.data.levelCoinRegenTime = 1;
        gPlayer.data.levelCoinRegenTotal = 1;

        gPlayer.data.levelPrizeLuck = 1;
        gPlayer.data.levelSpecialCoinLuck = 1;

        gPlayer.data.levelPowerupCoinCage = 1;
        gPlayer.data.levelPowerupCoinCannon = 1;
        gPlayer.data.levelPowerupMegaDozer = 1;
        gPlayer.data.levelPowerupCoinQuake = 1;

		// Each of the ten prize slots gets a three-element array whose elements start at their
		// type's default value.
		gPlayer.data.prize1 = new mPrizeStored[3];
		gPlayer.data.prize2 = new mPrizeStored[3];
		gPlayer.data.prize3 = new mPrizeStored[3];
		gPlayer.data.prize4 = new mPrizeStored[3];
		gPlayer.data.prize5 = new mPrizeStored[3];
		gPlayer.data.prize6 = new mPrizeStored[3];
		gPlayer.data.prize7 = new mPrizeStored[3];
		gPlayer.data.prize8 = new mPrizeStored[3];
		gPlayer.data.prize9 = new mPrizeStored[3];
		gPlayer.data.prize10 = new mPrizeStored[3];
		gPlayer.data.karma = 0;
		gPlayer.data.karmaType = cMagnetTypes.none;
        gPlayer.data.tableItems = new List<mTableItem>();

        // Kept in gSimulation as one comma-separated string; it is not parsed here.
        gSimulation.newUserPrizes = "2_puppy_a,5_penguin_b,7_panda_c,3_boomBox_a,3_boomBox_b,3_boomBox_c,9_monkey_c,6_clock_b,2_puppy_b,2_puppy_c";

    }

    /// <summary>
    /// Expected layout: a header line whose first comma field is a section tag such as [LEVELS],
    /// then one title row that is skipped, then data rows, then a row whose first field is [END].
    /// Null data only logs and returns, and the asset is then not unloaded.
    /// </summary>
    public static void LoadEconomy(TextAsset data)
    {
        Debug.Log("Loading economy...................");

        if (data == null)
        {
            Debug.Log("Economy data not found");
            return;
        }

        StringReader reader = new StringReader(data.text);

        if (reader == null)
        {
            Debug.Log("Economy data not readable");
            return;
        }

        string line;
        // The outer loop treats every line it reads as a section header, so any line after an
        // [END] row, blank ones included, is taken as the next header.
        while ((line = reader.ReadLine()) != null)
        {
            string[] lineElements = line.Split(new char[] { ',' });

            string lineType = lineElements[0];
            // Reset for each section so exactly one title row is skipped per section.
            bool firstLineSkipped = false;

            //read inner lines
            string rowLine;
            // Consumes rows until [END] or the end of the text. If [END] is missing, the rest of
            // the file is read as part of this section and the outer loop then ends.
            while ((rowLine = reader.ReadLine()) != null)
            {
                string[] rowElements = rowLine.Split(new char[] { ',' });

                if (rowElements[0] == "[END]")
                {
                    break;
                }

                //the first line is a tab title
                if (!firstLineSkipped)
                {
                    // The title row is skipped even in sections with unknown tags.
                    firstLineSkipped = true;
                    continue;
                }

                // Matching is exact and case-sensitive, so a tag with trailing spaces or a
                // different case falls to default.
                switch (lineType)
                {
                    case "[GENERAL SETTINGS]":
                        LoadGeneralSettings(rowElements);
                        break;

                    case "[SPECIAL UPGRADES]":
                        LoadSpecialUpgrades(rowElements);
                        break;

                    case "[TABLE UPGRADES]":
                        LoadTableUpgrades(rowElements);
                        break;

                    case "[GENERAL UPGRADES]":
                        LoadGeneralUpgrades(rowElements);
                        break;

                    case "[RESEARCH SPEEDUPS]":
                        LoadResearchSpeedups(rowElements);
                        break;

                    case "[PRIZE SETS]":
                        LoadPrizeSets(rowElements);
                        break;

                    case "[PRODUCTS]":
                        LoadProducts(rowElements);
                        break;

                    case "[REWARD GENERAL]":
                        LoadRewardSettings(rowElements);
                        break;

                    case "[REWARD DETAILS]":
                        LoadRewards(rowElements);
                        break;

                    case "[WHEEL GENERAL]":
                        LoadWheelSettings(rowElements);
                        break;

                    case "[WHEEL GRAND]":
                        LoadStandardWheelSlots(rowElements);
                        break;

                    case "[WHEEL MEGA]":
                        LoadMegaWheelSlots(rowElements);
                        break;

                    case "[LEVELS]":
                        LoadLevels(rowElements);
                        break;
                    case "[QUEST CARDS]":
                        LoadQuestCards(rowElements);
                        break;
                    case "[GSIMULATION]":
                        LoadSimulation(rowElements);
                        break;
                    // Rows under an unknown tag are read and discarded up to that section's [END].
                    default:
                        break;
                }
            }
        }
        // Frees the TextAsset once parsing finishes, so callers should not use data after this
        // call.
        Resources.UnloadAsset(data);
    }

    /// <summary>
    /// Reads one row of 70 columns, indices 0 to 69, straight into gSimulation; a shorter row
    /// throws IndexOutOfRangeException. Empty or "-" cells load as 0.
    /// </summary>
    public static void LoadSimulation(string[] elements)
    {
        gSimulation.dozerSpeed = toFloat(elements[0]);
        gSimulation.dozerSpeedFast = toFloat(elements[1]);
        gSimulation.dozerBackSpeed = toFloat(elements[2]);
        gSimulation.dozerMinPos = toFloat(elements[3]);
        gSimulation.dozerMaxPos = toFloat(elements[4]);
        gSimulation.megaKarmaLevelUnit = toFloat(elements[5]);
        gSimulation.megaUpgradeUnit = toFloat(elements[6]);
        gSimulation.megaDozerSpeed = toFloat(elements[7]);
        gSimulation.magneticForce = toFloat(elements[8]);
        gSimulation.limiterFillInterval = toFloat(elements[9]);
        gSimulation.limiterWaitTime = toFloat(elements[10]);
        gSimulation.regenTimer = toInt(elements[11]);
        // Stamps, counters and modes also take their starting values from this row. LoadPrefs and
        // InitGameData overwrite regenTimerLastUpdateStamp, limiterCount and limiterMode whenever
        // they run.
        gSimulation.regenTimerLastUpdateStamp = toFloat(elements[12]);
        gSimulation.limiterCount = toInt(elements[13]);
        gSimulation.limiterWaitingStartStamp = toFloat(elements[14]);
        gSimulation.limiterLastFillStamp = toFloat(elements[15]);
        gSimulation.limiterMode = toInt(elements[16]);
        gSimulation.spawnSecondStamp = toFloat(elements[17]);
        gSimulation.spawnIdleWindow = toFloat(elements[18]);
        gSimulation.tablePrizeCount = toInt(elements[19]);
        gSimulation.tableSpecialCoinCount = toInt(elements[20]);
        gSimulation.spinTokenCount = toInt(elements[21]);
        gSimulation.maxSpecialCoinSpawn = toInt(elements[22]);
        gSimulation.maxPrizeSpawn = toInt(elements[23]);
        gSimulation.maxSpinToken = toInt(elements[24]);
        gSimulation.fixedOnlineRegenRate = toInt(elements[25]);
        gSimulation.fixedPrizeSeconds = toInt(elements[26]);
        gSimulation.quakePulseInterval = toFloat(elements[27]);
        gSimulation.dropY = toFloat(elements[28]);
        gSimulation.dropSpawnY = toFloat(elements[29]);
        gSimulation.dropMinX = toFloat(elements[30]);
        gSimulation.dropMaxX = toFloat(elements[31]);
        gSimulation.dropMinZ = toFloat(elements[32]);
        gSimulation.dropMaxZ = toFloat(elements[33]);
        gSimulation.dropThumbOffset = toFloat(elements[34]);
        gSimulation.dropThumbOffsetY = toFloat(elements[35]);
        gSimulation.dropZAllowedOffset = toFloat(elements[36]);
        gSimulation.dropVelocityY = toFloat(elements[37]);
        gSimulation.edgeSpawnZ = toFloat(elements[38]);
        gSimulation.edgeSpawnMaxX = toFloat(elements[39]);
        gSimulation.edgeSpawnMinX = toFloat(elements[40]);
        gSimulation.edgeSpawnMinZ = toFloat(elements[41]);
        gSimulation.coinFloatSpeedY = toFloat(elements[42]);
        gSimulation.coinFloatSpeedX = toFloat(elements[43]);
        gSimulation.prizeFloatSpeed = toFloat(elements[44]);
        gSimulation.prizeRotSpeed = toFloat(elements[45]);
        gSimulation.xpMuteStamp = toFloat(elements[46]);
        gSimulation.xpMuteTime = toFloat(elements[47]);
        gSimulation.lastSpawnedPrizeId = toInt(elements[48]);
        gSimulation.lastSpawnedPrizeColor = toInt(elements[49]);
        gSimulation.zombieTrigger = toInt(elements[50]);
        gSimulation.zombieCheckInterval = toInt(elements[51]);
        gSimulation.zombieLeaveCoins = toInt(elements[52]);
        gSimulation.difLastTimeStamp = toFloat(elements[53]);
        gSimulation.incentiveCoins = toInt(elements[54]);
        gSimulation.regenCoins = toInt(elements[55]);
        gSimulation.xpAdjust1 = toFloat(elements[56]);
        gSimulation.incentiveCoinLimit = toInt(elements[57]);
        gSimulation.leaderboardTick = toFloat(elements[58]);
        gSimulation.currentQuestIsland = toInt(elements[59]);
        gSimulation.currentTier = toInt(elements[60]);

        gSimulation.cannonTier = toInt(elements[61]);
        gSimulation.shieldTier = toInt(elements[62]);
        gSimulation.dozerTier = toInt(elements[63]);
        gSimulation.tornadoTier = toInt(elements[64]);

        gSimulation.coinsDropped = toFloat(elements[65]);
        gSimulation.coinsBanked = toFloat(elements[66]);
        gSimulation.coinsGuttered = toFloat(elements[67]);
        gSimulation.isXplodeSdkEnabled = toInt(elements[68]);

        // The last cell is kept as raw text with no converter. Because rows are split on every
        // comma, a URL containing a comma would be cut at that point.
        gSimulation.helpURL = elements[69];
        Debug.Log("Loadded Help url...   " + gSimulation.helpURL);
    }

    /// <summary>
    /// Meant for a single data row; each further row in the section overwrites the same fields.
    /// </summary>
    public static void LoadGeneralSettings(string[] elements)
    {
        gEconomy.generalSettings.defaultCoins = toInt(elements[0]);
        gEconomy.generalSettings.defaultDollars = toInt(elements[1]);
        gEconomy.generalSettings.dropRateLimiter = toInt(elements[2]);
        gEconomy.generalSettings.maxKarma = toInt(elements[3]);
        gEconomy.generalSettings.coinsToKarma = toInt(elements[4]);
        gEconomy.generalSettings.minKarma = toInt(elements[5]);
        gEconomy.generalSettings.midKarma = toInt(elements[6]);
        gEconomy.generalSettings.coinsToXP = toInt(elements[7]);
        gEconomy.generalSettings.specialToXP = toInt(elements[8]);
        gEconomy.generalSettings.spawnLiveWindowSeconds = toInt(elements[9]);
        gEconomy.generalSettings.tutorialRewardCoins = toInt(elements[10]);
    }

    public static void LoadSpecialUpgrades(string[] elements)
    {
        // The key joins the first two cells with an underscore, so "A" and "3" give "A_3". Cells 2
        // to 16 fill the record in column order, and each prize colour goes through toChar, which
        // accepts exactly one character.
        string name = elements[0] + "_" + elements[1];

        mUpgradeSpecial ug;
        ug = new mUpgradeSpecial();

        ug.spawnRate = toFloat(elements[2]);
        ug.quality = toInt(elements[3]);
        ug.unlockLevel = toInt(elements[4]);
        
        ug.prize1 = toInt(elements[5]);
        ug.prize1Color = toChar(elements[6]);
        ug.prize2 = toInt(elements[7]);
        ug.prize2Color = toChar(elements[8]);
        ug.prize3 = toInt(elements[9]);
        ug.prize3Color = toChar(elements[10]);
        ug.value1 = toFloat(elements[11]);
        ug.value2 = toFloat(elements[12]);

        ug.prize1Count = toInt(elements[13]);
        ug.prize2Count = toInt(elements[14]);
        ug.prize3Count = toInt(elements[15]);
        ug.researchDollars = toInt(elements[16]);

        // Dictionary.Add throws ArgumentException when the key already exists, so a duplicate name
        // stops LoadEconomy at that row and later sections are not loaded.
        gEconomy.upgradesSpecial.Add(name, ug);
    }

    public static void LoadTableUpgrades(string[] elements)
    {
        // Uses the same key scheme as LoadSpecialUpgrades. It has no spawn-rate or quality columns
        // but adds a third value column, so the prize columns start at index 3 and researchDollars
        // is at index 15.
        string name = elements[0] + "_" + elements[1];

        mUpgradeTable ug;
        ug = new mUpgradeTable();

        ug.unlockLevel = toInt(elements[2]);

        ug.prize1 = toInt(elements[3]);
        ug.prize1Color = toChar(elements[4]);
        ug.prize2 = toInt(elements[5]);
        ug.prize2Color = toChar(elements[6]);
        ug.prize3 = toInt(elements[7]);
        ug.prize3Color = toChar(elements[8]);
        ug.value1 = toFloat(elements[9]);
        ug.value2 = toFloat(elements[10]);
        ug.value3 = toFloat(elements[11]);

        ug.prize1Count = toInt(elements[12]);
        ug.prize2Count = toInt(elements[13]);
        ug.prize3Count = toInt(elements[14]);
        ug.researchDollars = toInt(elements[15]);

        gEconomy.upgradesTable.Add(name, ug);
    }

    public static void LoadGeneralUpgrades(string[] elements)
    {
        // Like LoadTableUpgrades without value3, so researchDollars is at index 14.
        string name = elements[0] + "_" + elements[1];

        mUpgradeGeneral ug;
        ug = new mUpgradeGeneral();

        ug.unlockLevel = toInt(elements[2]);

        ug.prize1 = toInt(elements[3]);
        ug.prize1Color = toChar(elements[4]);
        ug.prize2 = toInt(elements[5]);
        ug.prize2Color = toChar(elements[6]);
        ug.prize3 = toInt(elements[7]);
        ug.prize3Color = toChar(elements[8]);
        ug.value1 = toFloat(elements[9]);
        ug.value2 = toFloat(elements[10]);

        ug.prize1Count = toInt(elements[11]);
        ug.prize2Count = toInt(elements[12]);
        ug.prize3Count = toInt(elements[13]);
        ug.researchDollars = toInt(elements[14]);

        gEconomy.upgradesGeneral.Add(name, ug);
    }

    public static void LoadResearchSpeedups(string[] elements)
    {
        // Uses int.Parse directly instead of toInt, so an empty or "-" key throws FormatException
        // instead of reading as 0.
        int name = int.Parse(elements[0]);

        mResearchSpeedup rs;
        rs = new mResearchSpeedup();
        rs.researchTime = toInt(elements[1]);
        rs.dollars = toInt(elements[2]);
        rs.instantCost = toInt(elements[3]);

        gEconomy.researchSpeedups.Add(name, rs);
    }

    public static void LoadPrizeSets(string[] elements)
    {
        // Keyed from the first two cells joined by "_", the same way as the upgrade tables.
        string name = elements[0] + "_" + elements[1];

        mPrizeSet ps;
        ps = new mPrizeSet();
        ps.dropChance = toFloat(elements[2]);
        ps.unlockCost = toInt(elements[3]);
        ps.goodyBagCoins = toInt(elements[4]);
        ps.goodyBagDollars = toInt(elements[5]);
        ps.goodyBagExp = toInt(elements[6]);

        gEconomy.prizeSets.Add(name, ps);
    }

    public static void LoadProducts(string[] elements)
    {
        string name = elements[0];

        mProduct p;
        p = new mProduct();
        p.productTypeId = toInt(elements[1]);
        p.amount = toInt(elements[2]);
        p.bonus = toFloat(elements[3]);

        gEconomy.products.Add(name, p);
    }

    public static void LoadRewardSettings(string[] elements)
    {
        // As with general settings, a second row in this section overwrites the first.
        gEconomy.rewardSettings.ticketsToSpawn = toInt(elements[0]);
        gEconomy.rewardSettings.ticketSpawnProbability = toFloat(elements[1]);
        gEconomy.rewardSettings.maxRewardsPerDay = toInt(elements[2]);
        gEconomy.rewardSettings.maxKiipRewardsPerDay = toInt(elements[3]);
        gEconomy.rewardSettings.startingRewardTickets = toInt(elements[4]);
        gEconomy.rewardSettings.rewardResetMinutes = toInt(elements[5]);
        gEconomy.rewardSettings.freeDailyRewardTickets = toInt(elements[6]);
    }

    public static void LoadRewards(string[] elements)
    {
        string name = elements[0];
        
        mReward r;
        r = new mReward();
        r.quantity = toInt(elements[1]);
        r.probability = toFloat(elements[2]);

        gEconomy.rewards.Add(name, r);
    }

    public static void LoadWheelSettings(string[] elements)
    {
        gEconomy.wheelSettings.dailySpinTokenRegen = toInt(elements[0]);
        gEconomy.wheelSettings.spinTokenSpawnProb = toFloat(elements[1]);
        gEconomy.wheelSettings.goldenSpinTokenSpawnProb = toFloat(elements[2]);
        gEconomy.wheelSettings.winAnythingChance = toFloat(elements[3]);
        gEconomy.wheelSettings.winAnythingChanceGolden = toFloat(elements[4]);
    }

    public static void LoadStandardWheelSlots(string[] elements)
    {
        // Keyed by the slot number in the first cell. Unlike LoadMegaWheelSlots, it does not copy
        // that number into the slot's slotId field.
        int name = toInt(elements[0]);

        mWheelSlot slot;
        slot = new mWheelSlot();
        slot.rewardType = toInt(elements[1]);
        slot.winningId = toInt(elements[2]);
        slot.winningColor = toChar(elements[3]);
        slot.quantity = toInt(elements[4]);
        slot.probability = toFloat(elements[5]);
        slot.startAngle = toFloat(elements[6]);
        slot.endAngle = toFloat(elements[7]);

        gEconomy.standardWheelSlots.Add(name, slot);
    }

    public static void LoadMegaWheelSlots(string[] elements)
    {
        int slotId = toInt(elements[0]);

        mWheelSlot slot;
        slot = new mWheelSlot();
        slot.rewardType = toInt(elements[1]);
        slot.winningId = toInt(elements[2]);
        slot.winningColor = toChar(elements[3]);
        slot.quantity = toInt(elements[4]);
        slot.probability = toFloat(elements[5]);
        slot.startAngle = toFloat(elements[6]);
        slot.endAngle = toFloat(elements[7]);
        // The id is stored on the slot itself as well as used as the dictionary key.
        slot.slotId = slotId;

        gEconomy.megaWheelSlots.Add(slotId, slot);
    }

    /// <summary>
    /// Cells 3 and 4 are not read. The spawn window and online regen come from
    /// gSimulation.fixedPrizeSeconds and fixedOnlineRegenRate, so [GSIMULATION] must come before
    /// [LEVELS] in the file for these to hold its values.
    /// </summary>
    public static void LoadLevels(string[] elements)
    {
        int lvl = toInt(elements[0]);

        mLevel l;
        l = new mLevel();
        l.exp = toInt(elements[1]);
        l.specialSpawnProbability = toFloat(elements[2]);
        l.prizeSpawnWindowSeconds = gSimulation.fixedPrizeSeconds;
        l.coinRegenOnline = gSimulation.fixedOnlineRegenRate;
        l.coinRegenOffline = toInt(elements[5]);
        l.coinRegenLimit = toInt(elements[6]);
        // Every level except 1 has its XP scaled by xpAdjust1 and rounded down. For example, 1000
        // with 1.25 gives 1250, and 999 with 1.5 gives 1498 (1498.5 floored). Level 1 keeps the
        // raw value.
        if (lvl != 1)
        {
            l.exp = Mathf.FloorToInt(l.exp * gSimulation.xpAdjust1);
        }

        gEconomy.levels.Add(lvl, l);
    }

    /// <summary>
    /// An empty field or "-" reads as 0. The file writes a decimal point whatever the device's
    /// locale.
    /// </summary>
    private static float toFloat(string val)
    {
        if (val.Length == 0 || val == "-")
        {
            return 0;
        }
        return float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Same empty and "-" rule as toFloat, but int.Parse uses the current culture, and any other
    /// non-integer text throws FormatException.
    /// </summary>
    private static int toInt(string val)
    {
        if (val.Length == 0 || val == "-")
        {
            return 0;
        }
        return int.Parse(val);
    }

    /// <summary>
    /// Empty or "-" gives the null character '\0'. Otherwise Convert.ToChar needs a string of
    /// exactly one character and throws FormatException for longer text such as "ab".
    /// </summary>
    private static char toChar(string val)
    {
        if (val.Length == 0 || val == "-")
        {
            return (char)0;
        }
        return Convert.ToChar(val);
    }

    public static void LoadQuestCards(string[] elements)
    {
        mQuestCard questCard;
        questCard = new mQuestCard();

        questCard.id = toInt(elements[0]);
        questCard.unlockLevel = toInt(elements[1]);

        // Twelve cells of five columns each (type, key, prize id, prize colour, quantity) start at
        // index 2, so cell n reads indices 2+5n to 6+5n. Cell 3, for example, uses 17 to 21, and a
        // full row needs 62 cells. Unlike the upgrade rows, the colour here is parsed as an int.
        questCard.cellsList = new mQuestCell[12];

        questCard.cellsList[0].type = toInt(elements[2]);
        questCard.cellsList[0].key = toInt(elements[3]);
        questCard.cellsList[0].prizeId = toInt(elements[4]);
        questCard.cellsList[0].prizeColor = toInt(elements[5]);
        questCard.cellsList[0].quantity = toInt(elements[6]);

        questCard.cellsList[1].type = toInt(elements[7]);
        questCard.cellsList[1].key = toInt(elements[8]);
        questCard.cellsList[1].prizeId = toInt(elements[9]);
        questCard.cellsList[1].prizeColor = toInt(elements[10]);
        questCard.cellsList[1].quantity = toInt(elements[11]);

        questCard.cellsList[2].type = toInt(elements[12]);
        questCard.cellsList[2].key = toInt(elements[13]);
        questCard.cellsList[2].prizeId = toInt(elements[14]);
        questCard.cellsList[2].prizeColor = toInt(elements[15]);
        questCard.cellsList[2].quantity = toInt(elements[16]);

        questCard.cellsList[3].type = toInt(elements[17]);
        questCard.cellsList[3].key = toInt(elements[18]);
        questCard.cellsList[3].prizeId = toInt(elements[19]);
        questCard.cellsList[3].prizeColor = toInt(elements[20]);
        questCard.cellsList[3].quantity = toInt(elements[21]);

        questCard.cellsList[4].type = toInt(elements[22]);
        questCard.cellsList[4].key = toInt(elements[23]);
        questCard.cellsList[4].prizeId = toInt(elements[24]);
        questCard.cellsList[4].prizeColor = toInt(elements[25]);
        questCard.cellsList[4].quantity = toInt(elements[26]);

        questCard.cellsList[5].type = toInt(elements[27]);
        questCard.cellsList[5].key = toInt(elements[28]);
        questCard.cellsList[5].prizeId = toInt(elements[29]);
        questCard.cellsList[5].prizeColor = toInt(elements[30]);
        questCard.cellsList[5].quantity = toInt(elements[31]);

        questCard.cellsList[6].type = toInt(elements[32]);
        questCard.cellsList[6].key = toInt(elements[33]);
        questCard.cellsList[6].prizeId = toInt(elements[34]);
        questCard.cellsList[6].prizeColor = toInt(elements[35]);
        questCard.cellsList[6].quantity = toInt(elements[36]);

        questCard.cellsList[7].type = toInt(elements[37]);
        questCard.cellsList[7].key = toInt(elements[38]);
        questCard.cellsList[7].prizeId = toInt(elements[39]);
        questCard.cellsList[7].prizeColor = toInt(elements[40]);
        questCard.cellsList[7].quantity = toInt(elements[41]);

        questCard.cellsList[8].type = toInt(elements[42]);
        questCard.cellsList[8].key = toInt(elements[43]);
        questCard.cellsList[8].prizeId = toInt(elements[44]);
        questCard.cellsList[8].prizeColor = toInt(elements[45]);
        questCard.cellsList[8].quantity = toInt(elements[46]);

        questCard.cellsList[9].type = toInt(elements[47]);
        questCard.cellsList[9].key = toInt(elements[48]);
        questCard.cellsList[9].prizeId = toInt(elements[49]);
        questCard.cellsList[9].prizeColor = toInt(elements[50]);
        questCard.cellsList[9].quantity = toInt(elements[51]);

        questCard.cellsList[10].type = toInt(elements[52]);
        questCard.cellsList[10].key = toInt(elements[53]);
        questCard.cellsList[10].prizeId = toInt(elements[54]);
        questCard.cellsList[10].prizeColor = toInt(elements[55]);
        questCard.cellsList[10].quantity = toInt(elements[56]);

        questCard.cellsList[11].type = toInt(elements[57]);
        questCard.cellsList[11].key = toInt(elements[58]);
        questCard.cellsList[11].prizeId = toInt(elements[59]);
        questCard.cellsList[11].prizeColor = toInt(elements[60]);
        questCard.cellsList[11].quantity = toInt(elements[61]);

        // Keyed by the card id from cell 0; a repeated id makes Dictionary.Add throw.
        gEconomy.questCardsList.Add(questCard.id, questCard);
    }
}
