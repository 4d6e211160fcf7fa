/*
 * Opens the instant karma dialog and applies a chosen power-up from the player's stored potions.
 * GetInstantKarma consumes one potion only if that power-up is not already running, closes the
 * dialog, fills karma to the maximum and sets the karma type. With no potions it opens the
 * need-potion dialog on top. isPowerUpActive maps each karma type to its table query.
 */
using UnityEngine;
public static class cInstantKarma
{
    #region SHOW DIALOG
    public static void ShowInstantKarmaDialog()
    {
        cHudDialogs.ShowInstantKarmaDialog();
    }
    #endregion

    #region GET INSTANT KARMA
    public static void GetInstantKarma(int karmaType)
    {
        if (gPlayer.dataExt.instantKarmaCount > 0)
        {
            // Picking a power-up that is already active does nothing: no potion is used, and the
            // dialog stays open.
            if (!isPowerUpActive(karmaType))
            {
                gPlayer.dataExt.instantKarmaCount--;
                // The dialog is closed before the karma changes, so the HUD refresh below runs
                // with the dialog gone.
                cHudDialogs.CloseInstantKarmaDialog();
                cHud.ResetKarma();
                cData.AddKarma(gEconomy.generalSettings.maxKarma);
                gPlayer.data.karmaType = karmaType;
                cHud.UpdateKarmaFill(true);
                cHud.OnOpen();
                cAnalyticsInterface.LogInstantKarma(karmaType.ToString());
            }
        }
        else
        {
            cHudDialogs.showNeedPotionDialog();
        }
    }
    #endregion

    public static bool isPowerUpActive(int KarmaType)
    {
        // Any value that matches none of the five known types counts as not active.
        if (KarmaType == (int)cEnums.KarmaType.shield)
            return cTable.isShieldActive();
        else if (KarmaType == (int)cEnums.KarmaType.megaDozer)
            return cTable.isMegaDozerActive();
        else if (KarmaType == (int)cEnums.KarmaType.tornado)
            return cTable.isTornadoActive();
        else if (KarmaType == (int)cEnums.KarmaType.cannon)
            return cTable.isCannonActive();
        else if (KarmaType == (int)cEnums.KarmaType.quake)
            return cTable.isQuakeOn();
        else
            return false;
    }
}
