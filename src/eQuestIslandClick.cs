/*
 * Handles taps on the quest map's islands, identified by GameObject name. Outside the tutorial the
 * island's BoxCollider is disabled at once so further taps are not received. The castle and
 * locked-island paths turn the collider back on. The castle returns to the main menu, while
 * cannon, shield, dozer and tornado set the current island and tier and instantiate their card
 * prefab. Each island after the cannon requires the previous island's tier card to be revealed.
 */
using UnityEngine;

public class eQuestIslandClick : MonoBehaviour
{
    public void OnClick()
    {
        if(!gPlayer.data.inTutorialMode)
            gameObject.GetComponent<BoxCollider>().enabled = false;

        // In the tutorial, only island_cannon can advance a questIslandTap step and only
        // island_castle can advance a questClose step. Other taps reshow a hidden dialog or
        // advance the indicator, then stop.
        if(gPlayer.data.inTutorialMode)
        {
            if(!cTutorial.currentDialog.isActive)
            {
                cTutorial.ReshowDialog();
                cTutorial.ProgressIndicator();
                return;
            }
            else if(cTutorial.currentDialog.btnQuestIsland && gameObject.name == "island_cannon")
                cTutorial.TriggerCallback(cTutorial.Trigger.questIslandTap);
            else if(cTutorial.currentDialog.btnQuestClose && gameObject.name == "island_castle")
                cTutorial.TriggerCallback(cTutorial.Trigger.questClose);
            else
            {
                cTutorial.ProgressIndicator();
                return;
            }
        }

        switch (gameObject.name)
        {
            case "island_castle":
                gSimulation.currentQuestIsland = 0;
                // The castle resets both the island and the tier to 0 before leaving the quest
                // screen.
                gSimulation.currentTier = 0;
                cQuest.OnClose();
                cUI.SetUI(cUI.UI.mainMenu);
                gameObject.GetComponent<BoxCollider>().enabled = true;
                break;
            case "island_cannon":
                gSimulation.currentQuestIsland = gConstants.kPowerUpCoinCannon;
                gSimulation.currentTier = gSimulation.cannonTier;
                LoadCard("Cannon");
                break;
            case "island_shield":
                 // Shield unlocks once the cannon tier's card is revealed, dozer needs shield's,
                 // and tornado needs dozer's. A locked island shows the locked dialog, re-enables
                 // its collider and returns without changing the current island or tier.
                 if(!cData.isCardRevealed(gSimulation.cannonTier))
                 {
                     cQuest.showIslandLockedDialog();
                     gameObject.GetComponent<BoxCollider>().enabled = true;
                     return;
                 }

                 gSimulation.currentQuestIsland = gConstants.kPowerUpCoinCage;
                 gSimulation.currentTier = gSimulation.shieldTier;
                 LoadCard("Shield");
                 break;
            case "island_dozer":
                 if(!cData.isCardRevealed(gSimulation.shieldTier))
                 {
                     cQuest.showIslandLockedDialog();
                     gameObject.GetComponent<BoxCollider>().enabled = true;
                     return;
                 }

                gSimulation.currentQuestIsland = gConstants.kPowerUpMegaDozer;
                gSimulation.currentTier = gSimulation.dozerTier;
                LoadCard("Dozer");
                break;
            case "island_tornado":
                 if(!cData.isCardRevealed(gSimulation.dozerTier))
                 {
                     cQuest.showIslandLockedDialog();
                     gameObject.GetComponent<BoxCollider>().enabled = true;
                     return;
                 }

                gSimulation.currentQuestIsland = gConstants.kPowerUpTornado;
                gSimulation.currentTier = gSimulation.tornadoTier;
                LoadCard("Tornado");
                break;
            // An unknown name selects the cannon island and tier but loads no card, and outside
            // the tutorial its collider stays disabled.
            default:
                gSimulation.currentQuestIsland = gConstants.kPowerUpCoinCannon;
                gSimulation.currentTier = gSimulation.cannonTier;
                break;
        }
    }

    /// <summary>
    /// Instantiates the named card prefab and the QuestCardBottomBar prefab from Resources and
    /// passes both to cQuestCard.OnOpen. Each name must match a prefab under a Resources folder:
    /// Resources.Load returns null otherwise, and Instantiate then throws.
    /// </summary>
    public static void LoadCard(string cardPrefab = "cannon")
    {
        GameObject card = Instantiate(Resources.Load(cardPrefab)) as GameObject;
        GameObject bottomBar = Instantiate(Resources.Load("QuestCardBottomBar")) as GameObject; 
        cQuestCard.OnOpen(card, bottomBar); 
    }
}
