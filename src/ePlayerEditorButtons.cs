/*
 * Editor buttons that change player data directly. They raise feature levels, add potions, spins,
 * XP and prize counts, set the karma type, and start or stop stats automation. The feature-level
 * buttons stop at 10. Every handler except three calls cPlayerEditor.Refresh after its change:
 * eSetKarma calls cHud.OnOpen instead, and the two automation buttons refresh nothing.
 */
using UnityEngine;

/// <summary>
/// Adds one player level through cPlayerEditor.IncPlayerLevel and then refreshes; no cap is checked
/// in this class.
/// </summary>
public class ePlusLevel1 : MonoBehaviour
{
    void OnClick()
    {
        cPlayerEditor.IncPlayerLevel(1);
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same as ePlusLevel1 but passes 10, so one click adds ten levels.
/// </summary>
public class ePlusLevel10 : MonoBehaviour
{
    void OnClick()
    {
        cPlayerEditor.IncPlayerLevel(10);
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Raises levelCoinBlitz by one per click. The == 10 test only stops a value that reaches exactly
/// 10, so a level already above 10 keeps increasing.
/// </summary>
public class ePlusLevelBlitz : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelCoinBlitz == 10)
            return;

        gPlayer.data.levelCoinBlitz++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10 as ePlusLevelBlitz, applied to levelBonusCoin.
/// </summary>
public class ePlusLevelBonus : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelBonusCoin == 10)
            return;

        gPlayer.data.levelBonusCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPowerupCoinCage.
/// </summary>
public class ePlusLevelCage : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPowerupCoinCage == 10)
            return;

        gPlayer.data.levelPowerupCoinCage++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPowerupCoinCannon.
/// </summary>
public class ePlusLevelCannon : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPowerupCoinCannon == 10)
            return;

        gPlayer.data.levelPowerupCoinCannon++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelCoinRegenTotal.
/// </summary>
public class ePlusLevelCap : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelCoinRegenTotal == 10)
            return;

        gPlayer.data.levelCoinRegenTotal++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelCometCoin.
/// </summary>
public class ePlusLevelComet : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelCometCoin == 10)
            return;

        gPlayer.data.levelCometCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPremiumCoin.
/// </summary>
public class ePlusLevelDollar : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPremiumCoin == 10)
            return;

        gPlayer.data.levelPremiumCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPowerupMegaDozer.
/// </summary>
public class ePlusLevelDozer : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPowerupMegaDozer == 10)
            return;

        gPlayer.data.levelPowerupMegaDozer++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelJokerCoin.
/// </summary>
public class ePlusLevelJoker : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelJokerCoin == 10)
            return;

        gPlayer.data.levelJokerCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelKarmaCoin.
/// </summary>
public class ePlusLevelKarma : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelKarmaCoin == 10)
            return;

        gPlayer.data.levelKarmaCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelSpecialCoinLuck.
/// </summary>
public class ePlusLevelLuckCoins : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelSpecialCoinLuck == 10)
            return;

        gPlayer.data.levelSpecialCoinLuck++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPrizeLuck.
/// </summary>
public class ePlusLevelLuckPrize : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPrizeLuck == 10)
            return;

        gPlayer.data.levelPrizeLuck++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelMagnetCoin.
/// </summary>
public class ePlusLevelMagnet : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelMagnetCoin == 10)
            return;

        gPlayer.data.levelMagnetCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelSidePortalCoin.
/// </summary>
public class ePlusLevelPortal : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelSidePortalCoin == 10)
            return;

        gPlayer.data.levelSidePortalCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelPrizeCoin.
/// </summary>
public class ePlusLevelPrize : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelPrizeCoin == 10)
            return;

        gPlayer.data.levelPrizeCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Same increment that stops at 10, applied to levelCoinRegenTime.
/// </summary>
public class ePlusLevelRegen : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelCoinRegenTime == 10)
            return;

        gPlayer.data.levelCoinRegenTime++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Unlike the other level buttons, this one reads gPlayer.dataExt rather than gPlayer.data.
/// </summary>
public class ePlusLevelTornado : MonoBehaviour
{
    void OnClick()
    {
        // Uses >= rather than ==, so a tornado level already above 10 is also left unchanged.
        if (gPlayer.dataExt.levelPowerupTornado >= 10)
            return;

        gPlayer.dataExt.levelPowerupTornado++;
        cPlayerEditor.Refresh();
    }
}

public class ePlusLevelXP : MonoBehaviour
{
    void OnClick()
    {
        if (gPlayer.data.levelXPCoin == 10)
            return;

        gPlayer.data.levelXPCoin++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds the Inspector-set count to instantKarmaCount with no upper bound; a negative count lowers
/// the total.
/// </summary>
public class ePlusPotion : MonoBehaviour
{
    public int count;
    void OnClick()
    {
        gPlayer.dataExt.instantKarmaCount += count;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one spin token with no cap.
/// </summary>
public class ePlusSpins1 : MonoBehaviour
{
    void OnClick()
    {
        gPlayer.data.spinTokens ++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds ten spin tokens with no cap.
/// </summary>
public class ePlusSpins10 : MonoBehaviour
{
    void OnClick()
    {
        gPlayer.data.spinTokens += 10;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one XP point directly to the stored value; nothing in this class recalculates the player
/// level from it.
/// </summary>
public class ePlusXP1 : MonoBehaviour
{
    void OnClick()
    {
        gPlayer.data.xp++;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds ten XP points directly, with no level recalculation in this class.
/// </summary>
public class ePlusXP10 : MonoBehaviour
{
    void OnClick()
    {
        gPlayer.data.xp += 10;
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize3. The loop indexes 0 to 2, so each prize array
/// needs at least three elements or the loop throws an IndexOutOfRangeException.
/// </summary>
public class ePrizeBoom : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize3[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize1.
/// </summary>
public class ePrizeCandy : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize1[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize8.
/// </summary>
public class ePrizeCar : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize8[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize4.
/// </summary>
public class ePrizeChoco : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize4[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize6.
/// </summary>
public class ePrizeClock : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize6[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize10.
/// </summary>
public class ePrizeJester : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize10[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds 100 to all three entries of every array from prize1 to prize10, which is thirty counters
/// per click. For example, a count of 2 becomes 102. Nothing clamps the result, so repeated clicks
/// keep adding.
/// </summary>
public class ePrizeMaxOut : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize1[c].totalCount += 100;
            gPlayer.data.prize2[c].totalCount += 100;
            gPlayer.data.prize3[c].totalCount += 100;
            gPlayer.data.prize4[c].totalCount += 100;
            gPlayer.data.prize5[c].totalCount += 100;
            gPlayer.data.prize6[c].totalCount += 100;
            gPlayer.data.prize7[c].totalCount += 100;
            gPlayer.data.prize8[c].totalCount += 100;
            gPlayer.data.prize9[c].totalCount += 100;
            gPlayer.data.prize10[c].totalCount += 100;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize9.
/// </summary>
public class ePrizeMonkey : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize9[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize7.
/// </summary>
public class ePrizePanda : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize7[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize5.
/// </summary>
public class ePrizePenguin : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize5[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Adds one to each of the three entries of prize2.
/// </summary>
public class ePrizePuppy : MonoBehaviour
{
    void OnClick()
    {
        for (int c = 0; c < 3; c++)
        {
            gPlayer.data.prize2[c].totalCount++;
        }
        cPlayerEditor.Refresh();
    }
}

/// <summary>
/// Writes the Inspector-set karmaType into player data with no range check, then reopens the HUD
/// through cHud.OnOpen instead of refreshing the editor.
/// </summary>
public class eSetKarma : MonoBehaviour
{
    public int karmaType;

    void OnClick()
    {
        gPlayer.data.karmaType = karmaType;
        cHud.OnOpen();
    }
}

/// <summary>
/// Turns the automation flag on first and then creates a new stats file through cStats.
/// </summary>
public class eStartAutomation : MonoBehaviour
{
    public void OnClick()
    {
       cStats.isAutomationOn = true;
       cStats.CreateNewStatsFile();
    }
}

/// <summary>
/// Turns the automation flag off first and then closes the stats file, the reverse of
/// eStartAutomation.
/// </summary>
public class eStopAutomation : MonoBehaviour
{
    public void OnClick()
    {
        cStats.isAutomationOn = false;
        cStats.CloseStatsFile();
    }
}
