/*
 * Holds one player's saved state: settings flags, currencies, level and XP, an upgrade level per
 * coin type and per general upgrade, power-up levels, table contents and the dozer position,
 * karma, three stored slots per prize, and upgrade slot arrays. It is a plain data holder with no
 * methods. Fields without initialisers start at C#'s defaults (0, false, zero vector), and
 * tableItems starts null. Every array is allocated with a fixed length when the object is created.
 */
using System.Collections.Generic;
using UnityEngine;

public class mPlayer
{
    public bool                     inTutorialMode  = false;
    public int                      tutorialId;

	public bool						soundOn;
	public bool						notificationsOn;
    
    public int                      dollars;
    public int                      coins;
    public int                      level;
    public int                      xp;
    public int                      spinTokens;
    /// <summary>
    /// The ten per-coin levels, from bonus through joker, match gConstants' coin types 2 to 11 in
    /// order, and there are as many of them as kSizeCoinUpgrades (10).
    /// </summary>
    public int                      levelBonusCoin;
    public int                      levelXPCoin;
    public int                      levelMagnetCoin;
    public int                      levelKarmaCoin;
    public int                      levelCoinBlitz;
    public int                      levelCometCoin;
    public int                      levelSidePortalCoin;
    public int                      levelPrizeCoin;
    public int                      levelPremiumCoin;
    public int                      levelJokerCoin;
    /// <summary>
    /// These four levels line up with gConstants' general upgrade ids 1 to 4.
    /// </summary>
    public int                      levelCoinRegenTime;
    public int                      levelCoinRegenTotal;
    public int                      levelPrizeLuck;
    public int                      levelSpecialCoinLuck;

    public int                      levelPowerupCoinCage;
    public int                      levelPowerupCoinQuake;
    public int                      levelPowerupMegaDozer;
    public int                      levelPowerupCoinCannon;

    public List<mTableItem>         tableItems      = null;
    public Vector3                  dozerPos;

    public float                    karma;
    public int                      karmaType       = 0;

    /// <summary>
    /// Each prize gets three slots, indices 0 to 2, the same range as gConstants' kColorA to
    /// kColorC and the three a/b/c prefab variants.
    /// </summary>
    public mPrizeStored[]           prize1          = new mPrizeStored[3];
    public mPrizeStored[]           prize2          = new mPrizeStored[3];
    public mPrizeStored[]           prize3          = new mPrizeStored[3];
    public mPrizeStored[]           prize4          = new mPrizeStored[3];
    public mPrizeStored[]           prize5          = new mPrizeStored[3];
    public mPrizeStored[]           prize6          = new mPrizeStored[3];
    public mPrizeStored[]           prize7          = new mPrizeStored[3];
    public mPrizeStored[]           prize8          = new mPrizeStored[3];
    public mPrizeStored[]           prize9          = new mPrizeStored[3];
    public mPrizeStored[]           prize10         = new mPrizeStored[3];

    /// <summary>
    /// coinUpgrades has 10 entries (kSizeCoinUpgrades) and specialUpgrades 4
    /// (kSizeSpecialUpgrades), while karmaUpgrades is sized by the literal 4.
    /// </summary>
    public mUpgradeSlot[]           coinUpgrades    = new mUpgradeSlot[gConstants.kSizeCoinUpgrades];
    public mUpgradeSlot[]           karmaUpgrades   = new mUpgradeSlot[4];
    public mUpgradeSlot[]           specialUpgrades = new mUpgradeSlot[gConstants.kSizeSpecialUpgrades];
}
