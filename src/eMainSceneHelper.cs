/*
 * Sets up the main scene and drives its periodic updates. Awake reads coin materials from
 * InactiveReferences and initializes the table, UI, HUD, spawner, dialogs and effects. On the
 * first load it resumes the tutorial. It then restores saved spawns or a default table. On the
 * first non-tutorial load it also processes notifications and shows the welcome-back summary.
 * Update ticks blast-outs and shields about once a second, and FixedUpdate ticks the table, cannon
 * and banker only once init is complete.
 */
using UnityEngine;

public class eMainSceneHelper : MonoBehaviour
{
    // Properties
    private float lastTickStamp = 0f;
    // Methods //////////////////////////////////////////////////////////////////
    void Awake()
    {


        Debug.Log("main scene handler initialization...");

        // These materials are set before anything spawns below; eMagnetPull swaps coins between
        // them.
        pInactiveReferences inactives = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        gSimulation.redCoinMaterial = inactives.mat_red_coin;
        gSimulation.regularCoinMaterial = inactives.mat_regular_coin;
        cTable.Initialize(inactives.dozer);
        cTableCannon.Initialize();
        cTableShields.Initialize();
        cBlastOuts.Initialize();
        cUI.Initialize();
        cHud.Initialize();
        cSpawner.Initialize();
        // Setting the drop stamp one spawnIdleWindow in the past makes that window count as
        // already elapsed at scene start.
        cSpawner.lastDropStamp = Time.time - gSimulation.spawnIdleWindow;
        cSpawner.lastPrizeSpawnStamp = Time.time;
        cHudDialogs.Initialize();
        cFireworks.Initialize();

        if (gSimulation.mainSceneLoadedFirstTime)
        {
            cTutorial.Initialize();
            // A saved tutorial goes on from its step, shown again; a step that needs another screen
            // goes back to the step that opens it, since the game starts on the table.
            while (gPlayer.data.inTutorialMode && gPlayer.data.tutorialId > 0 && cTutorialDefs.GetDefinition(gPlayer.data.tutorialId).requiresUI != cUI.UI.none) gPlayer.data.tutorialId--;
            // For example, take a saved id 5 whose step needs a screen while step 4 does not. The
            // loop stops at 4, this line makes it 3, and then NextStep runs.
            if (gPlayer.data.inTutorialMode && gPlayer.data.tutorialId >= 0) gPlayer.data.tutorialId--;
            cTutorial.NextStep();
            cTutorial.EnableTapHere();
        }

        if (gSimulation.prefsLoaded)
        {
            cSpawner.LoadSavedSpawns();
        }
        else
        {
            cSpawner.SpawnDefaultTable();
        }
        cUI.activeId = cUI.UI.mainMenu;
        cHud.OnOpen();

        if (!gPlayer.data.inTutorialMode && gSimulation.mainSceneLoadedFirstTime)
        {
            cNotifications.ProcessNotifications();
            showWelcomeBackDialog();
        }
        // The flag is cleared only after both first-load checks above, so a later reload of this
        // scene skips tutorial setup and the welcome-back dialog.
        gSimulation.mainSceneLoadedFirstTime = false;
        gSimulation.initComplete = true;

        if (gPlayer.data.inTutorialMode)
        {
            cTutorial.TriggerCallback(cTutorial.Trigger.enterMainScene);
        }
        cMMSDK.Init();
    }

    public static void showWelcomeBackDialog()
    {
        if (!gPlayer.data.inTutorialMode)
        {
            mWelcomeBackDialogInfo info = new mWelcomeBackDialogInfo();
            // regenCoins is used up here, but incentiveCoins is left as it is. For example, regen
            // 30 and incentive 10 give earnedCoins 40, with regenCoins reset to 0.
            if (gSimulation.regenCoins > 0)
            {
                info.earnedCoins = gSimulation.regenCoins;
                gSimulation.regenCoins = 0;
            }
            if (gSimulation.incentiveCoins > 0)
            {
                info.incentiveCoins = gSimulation.incentiveCoins;
            }
            info.earnedCoins = info.earnedCoins + gSimulation.incentiveCoins;

            info.level = gPlayer.data.level;
            info.currentCoins = gPlayer.data.coins;
            info.xpToNextLevel = cData.GetXPToNextLevel();
            info.regenLimit = cData.GetRegenMax();
            info.playRegenTime = cData.GetOnlineRegenRate();
            info.offlineRegenTime = cData.GetOfflineRegenRate();
            cHudDialogs.ShowWelcomeBackDialog(info);
        }
    }

    void Update()
    {
        // lastTickStamp starts at 0, so the first tick happens once Time.time passes one second.
        if (Time.time - lastTickStamp > 1f)
        {
            lastTickStamp = Time.time;
            cBlastOuts.Tick();
            cTableShields.Tick();
        }
    }

    void FixedUpdate()
    {
        // Table, cannon and banker ticks wait until Awake has set initComplete.
        if (!gSimulation.initComplete)
            return;
        cTable.Tick();
        cTableCannon.Update();
        cBanker.TickLimiter();
    }
}
