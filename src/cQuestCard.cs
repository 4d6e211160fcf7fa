/*
 * Runs the quest card screen. It opens the card over the quest panel and draws each unrevealed
 * cell with its cost and whether the player can afford it. When a cell is revealed it charges the
 * player and animates the cell away, and it celebrates once the last cell is gone. All state lives
 * in static fields, so OnOpen must run first: it fills the reference holders, the cell list and
 * the remaining-cell count that every other method reads. A reveal runs RevealCell, which charges
 * and marks the cell, then WaitAndDestroyCell one second later, which removes the cell and reruns
 * InitializeCells to recount. Coroutines are started on cQuest.refs because a static class cannot
 * host them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class cQuestCard {

    private const string buyString = "BUY";
    /// <summary>
    /// Cell objects in the same order as the saved cell states and the economy's cell data; a
    /// cell's position in this list is the index used into both.
    /// </summary>
    static List<GameObject> cellsList;
    static GameObject questCard;
    /// <summary>
    /// Unrevealed cells as counted by the last InitializeCells. RevealCell does not decrement it,
    /// so after a reveal it is one too high until WaitAndDestroyCell recounts.
    /// </summary>
    static int remainingCellsCount;
    
    // Cards references
    public static pQuestCardReferences refs;
    public static pQuestReferences questRefs;
    public static pQuestDialogReferences dlgRefs;
    public static pQuestCardBottomBarReferences barRefs;
    
    /// <summary>
    /// The cell being revealed and its id. RevealCell reads both; the id is 1-based, so id 1
    /// addresses index 0 of the state and economy lists.
    /// </summary>
    public static GameObject cellRevealedObj;
    public static int cellRevealedId;

    /// <summary>
    /// Sprite names by prize: the row is prizeId - 1 (ids 1 to 10) and the column is prizeColor (0
    /// to 2), so prizeId 3 with color 2 gives prize_3_2.
    /// </summary>
    static string[,] prizeCollection = {
                                            {"prize_1_0", "prize_1_1", "prize_1_2" },
                                            {"prize_2_0", "prize_2_1", "prize_2_2" },
                                            {"prize_3_0", "prize_3_1", "prize_3_2" },
                                            {"prize_4_0", "prize_4_1", "prize_4_2" },
                                            {"prize_5_0", "prize_5_1", "prize_5_2" },
                                            {"prize_6_0", "prize_6_1", "prize_6_2" },
                                            {"prize_7_0", "prize_7_1", "prize_7_2" },
                                            {"prize_8_0", "prize_8_1", "prize_8_2" },
                                            {"prize_9_0", "prize_9_1", "prize_9_2" },
                                            {"prize_10_0", "prize_10_1", "prize_10_2" }
                                      };


    /// <summary>
    /// When true, RevealCell skips charging the cell's cost; RevealCell sets it back to false at
    /// the end of every reveal.
    /// </summary>
    public static bool isCellPurchased = false;
                                      
    /// <summary>
    /// Order matters here: the reference holders must be fetched before anything reads them,
    /// barRefs must be set before RefreshLabels, and cellsList before InitializeCells.
    /// </summary>
    public static void OnOpen(GameObject card, GameObject bottomBar){
        questCard = card;
        
        questRefs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
        dlgRefs = GameObject.Find ("quest_card_dialogs_references").GetComponent<pQuestDialogReferences> ();
        refs = questCard.GetComponent<pQuestCardReferences>();

        cAudio.PlaySound(cAudio.Sound.islandOpen);
		//Show this part for the unrevealed tiers
		if (cData.isCardRevealed (gSimulation.currentTier)) {
			refs.paintingFader.SetActive(false);
		}
        barRefs = bottomBar.GetComponent<pQuestCardBottomBarReferences>();
        cellsList = refs.cellsList;

        remainingCellsCount = 0;

        NGUITools.SetActive(questRefs.questCardUI, true);

        //Update visual of each cell
        questCard.transform.parent = questRefs.questCardPanel.transform;
        // Setting parent keeps the world scale, so the local scale is reset to 1 to take the
        // panel's scale.
        questCard.transform.localScale = new Vector3(1,1,1);

        InitializeCells();

        // As a child of the card, the bottom bar moves with it and is destroyed along with it in
        // OnClose; it sits 416 units below the card's origin.
        bottomBar.transform.parent = questCard.transform;
        bottomBar.transform.localScale = new Vector3(1, 1, 1);
        bottomBar.transform.localPosition = new Vector3(0, -416, 0);

        RefreshLabels();

        dlgRefs.cellRevealEffect.SetActive (false);

		SetDescription ();
        cQuest.refs.StartCoroutine(WaitAndDisableQuestUI());
    }

    public static void OnClose()
    {
        // Turns the colliders on all four islands back on so they take clicks again once the card
        // is gone.
        questRefs.cannonIsland.GetComponent<BoxCollider>().enabled = true;
        questRefs.shieldIsland.GetComponent<BoxCollider>().enabled = true;
        questRefs.megaDozerIsland.GetComponent<BoxCollider>().enabled = true;
        questRefs.TornadoIsland.GetComponent<BoxCollider>().enabled = true;

        // Destroying the card also destroys the bottom bar parented under it in OnOpen.
        GameObject.Destroy(questCard);
        cFireworks.StopFireworks();

        NGUITools.SetActive(questRefs.questCardUI, false);
    }

    /// <summary>
    /// Walks the cells in step with the saved states and the economy data. It hides revealed cells,
    /// sets up unrevealed ones and recounts remainingCellsCount.
    /// </summary>
    public static void InitializeCells()
    {

        int counter = 0;
        remainingCellsCount = 0;
        foreach (GameObject cell in cellsList)
        {

            // Saved states are indexed by currentTier - 1, while the economy list on the next line
            // uses currentTier.
            if (gPlayer.dataExt.questCards[gSimulation.currentTier - 1].cellsStateList[counter] == false) // not revealed
            {
                mQuestCell cellData = gEconomy.questCardsList[gSimulation.currentTier].cellsList[counter];

                pQuestCellReferences cellRefs = cell.GetComponent<pQuestCellReferences>();
                cellRefs.costLabel.text = cellData.quantity.ToString();

                // The prize image is hidden by default; only the prize branch turns it back on and
                // hides the plain image.
                NGUITools.SetActiveSelf(cellRefs.prizeImage.gameObject, false);

                if (cellData.type == gConstants.kBucksCell)
                {
                    cellRefs.image.spriteName = "bucks";
                    // Example: a 50-buck cell with 30 dollars in hand shows the gray strip, and
                    // the green strip and tick are hidden.
                    if (gPlayer.data.dollars < cellData.quantity)
                    {
                        NGUITools.SetActiveSelf(cellRefs.grayStrip.gameObject, true);
                        NGUITools.SetActiveSelf(cellRefs.greenStrip.gameObject, false);
                        NGUITools.SetActiveSelf(cellRefs.greenTick.gameObject, false);
                    }

                    cellRefs.image.MakePixelPerfect();
                }
                // Prizes
                else if (cellData.type == gConstants.kPrizeCell)
                {
                    NGUITools.SetActiveSelf(cellRefs.prizeImage.gameObject, true);
                    NGUITools.SetActiveSelf(cellRefs.image.gameObject, false);

                    // prizeId is 1-based, hence the - 1; a prizeId outside 1 to 10 or a color
                    // outside 0 to 2 would index past the table.
                    cellRefs.prizeImage.spriteName = prizeCollection[(cellData.prizeId - 1), cellData.prizeColor];
                    cellRefs.prizeImage.MakePixelPerfect();

                    if (cData.HasEnoughPrizes(cellData.prizeId, cellData.prizeColor, cellData.quantity) == false)
                    {
                        NGUITools.SetActiveSelf(cellRefs.grayStrip.gameObject, true);
                        NGUITools.SetActiveSelf(cellRefs.greenStrip.gameObject, false);
                        NGUITools.SetActiveSelf(cellRefs.greenTick.gameObject, false);
                    }
                }
                else
                {
                    // Any type that is neither bucks nor prize is priced in bonus coins.
                    if (gPlayer.dataExt.bonusCoins < cellData.quantity)
                    {
                        NGUITools.SetActiveSelf(cellRefs.grayStrip.gameObject, true);
                        NGUITools.SetActiveSelf(cellRefs.greenStrip.gameObject, false);
                        NGUITools.SetActiveSelf(cellRefs.greenTick.gameObject, false);
                    }
                }

                remainingCellsCount++;
            }
            else
            {
                if (cell != null)
                {
                    // Revealed cells stay in the list but are deactivated, so the index stays
                    // aligned with the saved states.
                    cell.SetActive(false);
                }
            }

            counter++;
        }
    }

    /// <summary>
    /// Reads barRefs, so it needs OnOpen to have run.
    /// </summary>
    public static void RefreshLabels()
    {
        barRefs.currentPartyBucks.text = gPlayer.data.dollars.ToString();
        barRefs.currentBonusCoins.text = gPlayer.dataExt.bonusCoins.ToString();
    }

    public static IEnumerator WaitAndDisableQuestUI()
    {
        yield return new WaitForSeconds(0.3f);
        NGUITools.SetActive(questRefs.questUI, false);
    }

    public static int GetUnrevealedCellsCount(){
		return remainingCellsCount;
    }

    /// <summary>
    /// Plays the roll-away tween and the effect on the chosen cell, then charges its cost unless
    /// isCellPurchased is set. It saves the cell as revealed and reveals the whole card when this
    /// was the last cell.
    /// </summary>
    public static void RevealCell()
    {
        pQuestCellReferences cell = cellRevealedObj.GetComponent<pQuestCellReferences>();
        mQuestCell cellData = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellRevealedId - 1];

        // ---------------------------------------------------
        // Set start/final transforms for card. This will make the card roll
        Vector3 currentLocalPos = cellRevealedObj.transform.localPosition;
        Quaternion currentLocalRotate = cellRevealedObj.transform.localRotation;
        Vector3 currentLocalScale = cellRevealedObj.transform.localScale;

        // startPose and endPose only serve as the start and end transforms for TweenTransform. The
        // tween goes from the current pose to scale zero flipped by 180 degrees, which makes the
        // cell roll away.
        GameObject startPose = new GameObject();
        // startPose and endPose are empty objects under the cell's parent, so their local
        // transforms share the cell's space.
        startPose.transform.parent = cellRevealedObj.transform.parent;
        startPose.transform.localPosition = currentLocalPos;
        startPose.transform.localScale = currentLocalScale;
        startPose.transform.localRotation = currentLocalRotate;

        GameObject endPose = new GameObject();
        endPose.transform.parent = cellRevealedObj.transform.parent;

        TweenTransform tTransform = cellRevealedObj.AddComponent<TweenTransform>();

        endPose.transform.localScale = new Vector3(0, 0, 0);
        endPose.transform.localPosition = currentLocalPos;
        endPose.transform.localRotation = Quaternion.Euler(180, 180, 0);

        tTransform.from = startPose.transform;
        tTransform.to = endPose.transform;
        tTransform.duration = 1.0f;
        // The loop style lasts 1 second, and WaitAndDestroyCell destroys the cell after 1 second,
        // so about one cycle is seen.
        tTransform.style = UITweener.Style.Loop;
        tTransform.Play(true);

        //Play reveal effect
        dlgRefs.cellRevealEffect.transform.localPosition = cellRevealedObj.transform.localPosition;
        dlgRefs.cellRevealEffect.transform.localScale = new Vector3(1, 1, 1);
        dlgRefs.cellRevealEffect.SetActive(true);

        // Destroy the card after an x-designtime
        cQuest.refs.StartCoroutine(WaitAndDestroyCell(cellRevealedObj));
        // ---------------------------------------------------

        if (cellData.type == gConstants.kBonusCoinCell && isCellPurchased == false)
        {
            // Only one branch can charge: a bonus coin, bucks or prize cost matching the cell's
            // type.
            gPlayer.dataExt.bonusCoins -= cellData.quantity;
        }
        else if (cellData.type == gConstants.kBucksCell && isCellPurchased == false)
        {
            gPlayer.data.dollars -= cellData.quantity;
        }
        // Prizes
        else if (cellData.type == gConstants.kPrizeCell && isCellPurchased == false)
        {
            cData.ConsumePrize(cellData.prizeId, cellData.prizeColor, cellData.quantity);
        }

        // Saving the state here is what makes InitializeCells hide this cell on its next pass.
        gPlayer.dataExt.questCards[gSimulation.currentTier - 1].cellsStateList[cellRevealedId - 1] = true;

        RefreshLabels();

        // remainingCellsCount still includes this cell, hence the - 1. With 3 left, 3 - 1 = 2 and
        // the card stays; with 1 left, 1 - 1 = 0 and the card is revealed.
        if (GetUnrevealedCellsCount() - 1 <= 0)
        {
            gPlayer.dataExt.questCards[gSimulation.currentTier - 1].cardRevealState = true;
            RevealCard();
        }

        cAudio.PlaySound(cAudio.Sound.cellReveal);

        isCellPurchased = false;
        // The event key joins the tier and the 1-based cell id, for example tier 2 and cell 5 give
        // 2_5.
        cAnalyticsInterface.LogQuestSquareRevealed (gSimulation.currentTier + "_" + cellRevealedId);
    }

    /// <summary>
    /// After the one-second tween, it destroys the cell and reruns InitializeCells. That rerun
    /// recounts the remaining cells and redraws affordability with the new balances.
    /// </summary>
    public static IEnumerator WaitAndDestroyCell(GameObject cell)
    {
        yield return new WaitForSeconds(1f);
        GameObject.Destroy(cell);
        InitializeCells();
        dlgRefs.cellRevealEffect.SetActive(false);
        // Limits the jigsaw camera's events to the UIQuest layer; for layer 9 the mask is 1 << 9 =
        // 512.
        cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
    }

    /// <summary>
    /// Reveals the selected cell through RevealCell; isCellPurchased is not changed here.
    /// </summary>
    public static void KeyPurchaseSuccessCallback()
    {
        Debug.Log("purchase successful...........");
        RevealCell ();
    }

    /// <summary>
    /// Starts the celebration: mini fireworks circle the painting, the main fireworks start, the
    /// painting's fader fades out, and the text and karma type switch to the unlocked state.
    /// </summary>
    public static void RevealCard(){

        questRefs.miniFireWorks.transform.localPosition = new Vector3(-0.38f, -0.37f, 0);
        Hashtable ani = new Hashtable();

        // Eight points tracing a rectangle around the painting, starting and ending at (-0.38,
        // -0.37), where the mini fireworks are placed above, so each loop closes without a jump.
        Vector3[] path = new Vector3[8];

        path[0] = new Vector3(-0.38f, 0.0f, 0);
        path[1] = new Vector3(-0.38f, 0.57f, 0);
        path[2] = new Vector3(0, 0.57f, 0);
        path[3] = new Vector3(0.37f, 0.57f, 0);
        path[4] = new Vector3(0.37f, 0, 0);
        path[5] = new Vector3(0.37f, -0.37f, 0);
        path[6] = new Vector3(0, -0.37f, 0);
        path[7] = new Vector3(-0.38f, -0.37f, 0);

        ani.Add("time",5.0f);
        ani.Add("easetype", iTween.EaseType.linear);
        ani.Add("looptype", iTween.LoopType.loop);
        NGUITools.SetActive(questRefs.miniFireWorks, true);

        ani.Add("path", path);
        iTween.MoveTo(questRefs.miniFireWorks, ani);

        cFireworks.isQuestFireWork = true;
        cFireworks.StartFireworks();

        // Switching any existing fader to Once stops it repeating, so it does not fight the new
        // fade added below.
        TweenAlpha fader = refs.paintingFader.GetComponent<TweenAlpha>();
        if (fader != null) {
            fader.style = UITweener.Style.Once;
        }

        // The new fade takes the painting cover from 0.8 to 0 alpha over 2 seconds.
        TweenAlpha tAlpha = refs.paintingFader.gameObject.AddComponent<TweenAlpha>();
        tAlpha.to = 0f;
        tAlpha.from = 0.8f;
        tAlpha.duration = 2f;
        tAlpha.Play(true);

		SetDescription ();
		SetKarmaType ();

        cAudio.PlaySound(cAudio.Sound.questUnlock);

        cQuest.refs.StartCoroutine(WaitAndDisableMinifireworks());
        
    }

    public static IEnumerator WaitAndDisableMinifireworks()
    {
        // At 5 seconds per lap, 11.5 seconds is about 2.3 laps of the path before the mini
        // fireworks are hidden.
        yield return new WaitForSeconds(11.5f);
        NGUITools.SetActive(questRefs.miniFireWorks, false);

    }

	/// <summary>
	/// For the four power-up tiers, it shows the congratulation panel once the card is revealed and
	/// the hint panel before that. For any other tier, neither panel is touched.
	/// </summary>
	private static void SetDescription()
	{

		if (gSimulation.currentTier == gSimulation.cannonTier) 
		{
			if(cData.isCardRevealed(gSimulation.currentTier))
			{
				refs.congratsDescription.SetActive(true);
				refs.hintDescription.SetActive(false);
				refs.congratsTitle.text = "国王万岁！";
                refs.congratsText.text = "法克大炮已升级为超级法克大炮！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t除了发射炮弹以外还可以发射金币！";

			}
			else
			{
				refs.congratsDescription.SetActive(false);
				refs.hintDescription.SetActive(true);
				refs.hintText.text = "瞄准，预备，发射！好多钱啊！";

			}
		} 
		else if (gSimulation.currentTier == gSimulation.shieldTier) 
		{
			if(cData.isCardRevealed(gSimulation.currentTier))
			{
				refs.congratsDescription.SetActive(true);
				refs.hintDescription.SetActive(false);
				refs.congratsTitle.text = "国王万岁！";
                refs.congratsText.text = "盾型墙已升级为超级盾型墙！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t在盾型墙启动时，推币的速度将提升！";

			}
			else
			{
				refs.congratsDescription.SetActive(false);
				refs.hintDescription.SetActive(true);
				refs.hintText.text = "推金币照样可以体验速度与激情！";

			}
		}
		else if (gSimulation.currentTier == gSimulation.dozerTier) 
		{
			if(cData.isCardRevealed(gSimulation.currentTier))
			{
				refs.congratsDescription.SetActive(true);
				refs.hintDescription.SetActive(false);
				refs.congratsTitle.text = "国王万岁！";
                refs.congratsText.text = "超级推已升级为无敌超级推！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t释放技能时两边将出现传送门！";

			}
			else
			{
				refs.congratsDescription.SetActive(false);
				refs.hintDescription.SetActive(true);
				refs.hintText.text = "传送墙，我的金币都被传送到哪儿去了呢？";

			}
		}
		else if (gSimulation.currentTier == gSimulation.tornadoTier) 
		{
			if(cData.isCardRevealed(gSimulation.currentTier))
			{
				refs.congratsDescription.SetActive(true);
				refs.hintDescription.SetActive(false);
				refs.congratsTitle.text = "国王万岁！";
                refs.congratsText.text = "国王！获得了超级旋风技能，快去试试吧！";

			}
			else
			{
				refs.congratsDescription.SetActive(false);
				refs.hintDescription.SetActive(true);
				refs.hintText.text = "国王！做个风一样的男人（女人）！";
			}
		}
	}

	/// <summary>
	/// Maps the current tier to its power-up constant; for any other tier, karmaType is left
	/// unchanged.
	/// </summary>
	private static void SetKarmaType()
	{
		if (gSimulation.currentTier == gSimulation.shieldTier) {
			gPlayer.data.karmaType = gConstants.kPowerUpCoinCage;
			}
		else if(gSimulation.currentTier == gSimulation.cannonTier)
		{
			gPlayer.data.karmaType = gConstants.kPowerUpCoinCannon;
		}
		else if(gSimulation.currentTier == gSimulation.dozerTier)
		{
			gPlayer.data.karmaType = gConstants.kPowerUpMegaDozer;
		}
		else if(gSimulation.currentTier == gSimulation.tornadoTier)
		{
            gPlayer.data.karmaType = gConstants.kPowerUpTornado;
		}
		
		// The table's HUD is unloaded while the quest is open; cHud.OnOpen sets the button on return.
		if (!gSimulation.mainSceneUnloaded)
			cHud.SetKarma ();
	}
}
