/*
 * Handles a tap on the karma button. If the power-up for the player's karma type is not already
 * running, it launches that type's effect and fires the karmaTapped trigger. It then logs usage
 * bucketed by karma level and resets the karma meter and tap hint. While the power-up is active, a
 * tap does nothing. isPowerUpActive maps each karma type to the matching active check on cTable.
 */
using UnityEngine;

public class eKarmaClicked : MonoBehaviour
{
    void OnClick()
    {
        if (!isPowerUpActive(gPlayer.data.karmaType))
        {
            if (gPlayer.data.karmaType == (int)mKarma.Type.cannons)
            {
                cTableCannon.Launch();
            }
            else if (gPlayer.data.karmaType == (int)mKarma.Type.shields)
            {
                cTableShields.LaunchShields();
            }
            else if (gPlayer.data.karmaType == (int)mKarma.Type.megaDozer)
            {
                cTable.DoMegaDozer();
            }
            else if (gPlayer.data.karmaType == (int)mKarma.Type.quake)
            {
                cTable.DoCoinQuake();
            }
            else if(gPlayer.data.karmaType == (int)mKarma.Type.tornado)
            {
                cTable.DoTornado();
            }
            cTutorial.TriggerCallback(cTutorial.Trigger.karmaTapped);
            // Buckets are checked from high to low. For example, with midKarma 50 and maxKarma
            // 100, karma 70 logs Karma Mid, 100 logs Karma Max and 20 logs Karma Low.
            if (gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
            {
                cAnalyticsInterface.LogKarmaButton("Karma Usage", "Karma Max");
            }
            else if (gPlayer.data.karma >= gEconomy.generalSettings.midKarma)
            {
                cAnalyticsInterface.LogKarmaButton("Karma Usage", "Karma Mid");
            }
            else {
                cAnalyticsInterface.LogKarmaButton("Karma Usage", "Karma Low");
            }
            cHud.ResetKarma();
            cHud.DisableTapHere();
        }
    }

    public static bool isPowerUpActive(int KarmaType)
    {
        if (KarmaType == (int)mKarma.Type.shields)
            return cTable.isShieldActive();
        else if (KarmaType == (int)mKarma.Type.megaDozer)
            return cTable.isMegaDozerActive();
        else if (KarmaType == (int)mKarma.Type.tornado)
            return cTable.isTornadoActive();
        else if (KarmaType == (int)mKarma.Type.cannons)
            return cTable.isCannonActive();
        else if (KarmaType == (int)mKarma.Type.quake)
            return cTable.isQuakeOn();
        // Unmatched types count as inactive. OnClick then launches no effect, but the trigger,
        // logging and reset still run.
        return false;
    }
}
