/*
 * Shows raw player data as labelled text and lets the player's level be changed. OnOpen binds the
 * scene's reference component and fills every label through Refresh, and OnClose drops that
 * component, so Refresh only works in between. IncPlayerLevel changes level and XP together and
 * updates the HUD, but it does not call Refresh.
 */
using UnityEngine;

public static class cPlayerEditor
{

    public static pUIPlayerEditorReferences
    refs;

    public static void OnOpen()
    {
        refs = GameObject.Find("UIPlayerEditorReferences").GetComponent<pUIPlayerEditorReferences>();
        
        Refresh();
        cLoadingView.Hide();
    }

    public static void OnClose()
    {
        refs = null;
    }

    public static void IncPlayerLevel(int increment)
    {
        // The increment may be negative. wantedLevel must be a valid entry of gEconomy.levels, or
        // the lookup fails before anything is written.
        int wantedLevel = gPlayer.data.level + increment;
       
        // XP is placed one point above the exp stored for the target level. For example, level 4
        // plus 1 with levels[5].exp 1200 gives xp 1201.
        int newXP = (gEconomy.levels[wantedLevel]).exp + 1;
        gPlayer.data.xp = newXP;
        // Both values are overwritten rather than added to, so the previous XP progress is
        // replaced.
        gPlayer.data.level = wantedLevel;

        // Update Level HUD
        cHud.levelText.text = gPlayer.data.level.ToString();
        
        // Update XP
        cHud.UpdateXP();
    }

    /// <summary>
    /// Each field is written as "Name = value". This expects refs to have been bound by OnOpen.
    /// </summary>
    public static void Refresh()
    {
        // General currencies
        refs.dollars.text = "Dollars = " + gPlayer.data.dollars.ToString();
        refs.coins.text = "Coin = " + gPlayer.data.coins.ToString();
        refs.xp.text = "XP = " + gPlayer.data.xp.ToString();
        refs.level.text = "Level = " + gPlayer.data.level.ToString();
        refs.spinTokens.text = "Spin Tokens = " + gPlayer.data.spinTokens.ToString();
        refs.karma.text = "Karma = " + gPlayer.data.karma.ToString();
		// The bonus and potion counts, like the tornado upgrade below, come from the extended data
		// rather than gPlayer.data.
		refs.bonus.text = "Bonus = " + gPlayer.dataExt.bonusCoins.ToString();
		refs.potion.text = "Potion = " + gPlayer.dataExt.instantKarmaCount.ToString();
        // upgrades
        refs.upgradeBonus.text = "Bonus = " + gPlayer.data.levelBonusCoin;
        refs.upgradeXP.text = "XP = " + gPlayer.data.levelXPCoin;
        refs.upgradeMagnet.text = "Magnet = " + gPlayer.data.levelMagnetCoin;
        refs.upgradeKarma.text = "Karma = " + gPlayer.data.levelKarmaCoin;
        refs.upgradeBlitz.text = "Blitz = " + gPlayer.data.levelCoinBlitz;
        refs.upgradeComet.text = "Comet = " + gPlayer.data.levelCometCoin;
        refs.upgradePortal.text = "Portal = " + gPlayer.data.levelSidePortalCoin;
        refs.upgradePrize.text = "Prize = " + gPlayer.data.levelPrizeCoin;  
        refs.upgradeDollar.text = "Dollar = " + gPlayer.data.levelPremiumCoin;
        refs.upgradeJoker.text = "Joker = " + gPlayer.data.levelJokerCoin;
        refs.upgradeCage.text = "Cage = " + gPlayer.data.levelPowerupCoinCage;
        refs.upgradeQuake.text = "Quake = " + gPlayer.data.levelPowerupCoinQuake;
        refs.upgradeDozer.text = "Dozer = " + gPlayer.data.levelPowerupMegaDozer;
        refs.upgradeTornado.text = "Tornado = " + gPlayer.dataExt.levelPowerupTornado;
        refs.upgradeCannon.text = "Cannon = " + gPlayer.data.levelPowerupCoinCannon;
        refs.upgradeRegen.text = "Regen = " + gPlayer.data.levelCoinRegenTime;
        refs.upgradeCap.text = "Cap = " + gPlayer.data.levelCoinRegenTotal;
        refs.upgradeLuckPrize.text = "Luck P = " + gPlayer.data.levelPrizeLuck;
        refs.upgradeLuckCoin.text = "Luck C = " + gPlayer.data.levelSpecialCoinLuck;
        
        //prizes
        refs.prizeCandy.text = "Candy:" + GetPrizeText(gPlayer.data.prize1);
        // prize1 to prize10 map to fixed labels in order, and each array is formatted by
        // GetPrizeText.
        refs.prizePuppy.text = "Puppy:" + GetPrizeText(gPlayer.data.prize2);
        refs.prizeBoomBox.text = "Boom:" + GetPrizeText(gPlayer.data.prize3);
        refs.prizeChocolates.text = "Choco:" + GetPrizeText(gPlayer.data.prize4);
        refs.prizePenguin.text = "Peng:" + GetPrizeText(gPlayer.data.prize5);
        refs.prizeClock.text = "Clock:" + GetPrizeText(gPlayer.data.prize6);
        refs.prizePanda.text = "Panda:" + GetPrizeText(gPlayer.data.prize7);
        refs.prizeCar.text = "Car:" + GetPrizeText(gPlayer.data.prize8);
        refs.prizeMonkey.text = "Monk:" + GetPrizeText(gPlayer.data.prize9);
        refs.prizeJester.text = "Jest:" + GetPrizeText(gPlayer.data.prize10);
       
	   }
        
    static string GetPrizeText(mPrizeStored[] prize)
    {
        // Reads only the first three entries, one per colour, so each array needs at least three.
        mPrizeStored colorA = prize[0];
        mPrizeStored colorB = prize[1];
        mPrizeStored colorC = prize[2];

        // Totals come before the slash and consumed counts after it. For example, totals 2,0,1 and
        // consumed 1,0,0 give "2,0,1/1,0,0".
        return colorA.totalCount + "," + colorB.totalCount + "," + colorC.totalCount + "/" +
               colorA.consumedCount + "," + colorB.consumedCount + "," + colorC.consumedCount;
    }
}
