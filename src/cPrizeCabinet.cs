/*
 * Runs the prize cabinet screen, where each of ten slots shows one prize set's three colour
 * counts, its goody-bag sell price and its sell buttons. OnOpen binds the references and redraws
 * every slot. SellPrize consumes one prize, credits the set's coins and dollars and redraws that
 * slot. Slot indices are 0-based while prize and set ids are 1-based, so conversions by one appear
 * throughout. When gSimulation.isPrizeSetCompleted is true, UpdatePrizeCounts scrolls to and
 * highlights the completed set.
 */
using UnityEngine;

public static class cPrizeCabinet
{
    public static pUIPrizeCabinetReferences
    pcRefs = null;

    /// <summary>
    /// Drag camera local y for each slot index. For example, slot 3 scrolls to 1005, and slots 8
    /// and 9 share 195.
    /// </summary>
    static float[] cameraPositions = new float[] {2000, 1755, 1505, 1255, 1005, 755, 505, 255, 195, 195};

    public static void OnOpen(GameObject activeKit)
    {
        pcRefs = activeKit.transform.FindChild("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();

        for(int ii = 0;ii<pcRefs.slots.Length;ii++)
        {
            UpdatePrizeCounts(ii);
        }

        if(gPlayer.data.inTutorialMode)// tut: fix for scroll collider not getting enabled during tutorial
        {
            pcRefs.scrollDetector.enabled = false;
        }
        else
        {
            pcRefs.scrollDetector.enabled = true;
        }
        // Cleared after the slot loop, so a completed-set highlight applies only to this opening.
        gSimulation.isPrizeSetCompleted = false;
        pcRefs.coinsLabel.text = gPlayer.data.coins.ToString();
        pcRefs.bucksLabel.text = gPlayer.data.dollars.ToString();
        cUI.openingUI = false; //tut: restore openingUI. Fix for popup and ui_table blocked by ui_prizeCabinet flow.
        Resources.UnloadUnusedAssets();
        cLoadingView.Hide();
        
    }

    public static void UpdatePrizeCounts(int slotId)
    {
        pUIPrizeCabinetSlotReferences slot = pcRefs.slots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>();
        // Price entries are keyed "<set>_1", so slot 2 reads "3_1".
        string priceKey = (slotId + 1) + "_1";
        slot.coinsLabel.text = gEconomy.prizeSets[priceKey].goodyBagCoins.ToString();
        slot.bucksLabel.text = gEconomy.prizeSets[priceKey].goodyBagDollars.ToString();
        
        // prizeId is 1-based, so prizeId 4 matches slot 3, which moves the camera to y 1005 and
        // lights the neon. Clearing the flag keeps later slots and redraws from scrolling again.
        if(true == gSimulation.isPrizeSetCompleted && (gSimulation.prizeSetCompleteInfo.prizeId-1) == slotId)
        {
            pcRefs.dragCamera.transform.localPosition = new Vector3(pcRefs.dragCamera.transform.localPosition.x, cameraPositions[slotId], pcRefs.dragCamera.transform.localPosition.z);
            NGUITools.SetActiveSelf(slot.bgNeon, true);
            gSimulation.isPrizeSetCompleted = false;
        }
        mPrizeStored[] prizes = GetPrizeStored(slotId);
        int count = GetSetCount(prizes[0], prizes[1], prizes[2]);
        if (count > 10)
            count = 10;
        
        int yellowCount = prizes[0].totalCount;
        int blueCount = prizes[1].totalCount;
        int redCount = prizes[2].totalCount;
        // An empty colour gets the disabled sprite and loses both its button script and its
        // collider. This method never turns them back on.
        if (yellowCount <= 0)
        {
            slot.btnSellYellow.transform.GetChild(0).GetComponent<UISprite>().spriteName = "sellbutton_DISABLED";
            slot.btnSellYellow.GetComponent<UIImageButton>().enabled = false;
            slot.btnSellYellow.GetComponent<BoxCollider>().enabled = false;
        }
        if (blueCount <= 0)
        {
            slot.btnSellBlue.transform.GetChild(0).GetComponent<UISprite>().spriteName = "sellbutton_DISABLED";
            slot.btnSellBlue.GetComponent<UIImageButton>().enabled = false;
            slot.btnSellBlue.GetComponent<BoxCollider>().enabled = false;
        }
        if (redCount <= 0)
        {
            slot.btnSellRed.transform.GetChild(0).GetComponent<UISprite>().spriteName = "sellbutton_DISABLED";
            slot.btnSellRed.GetComponent<UIImageButton>().enabled = false;
            slot.btnSellRed.GetComponent<BoxCollider>().enabled = false;
        }
        slot.countYellow.text = "x " + yellowCount;
        slot.countBlue.text = "x " + blueCount;
        slot.countRed.text = "x " + redCount;
        
    }
    
    /// <summary>
    /// prizeId is 1-based. colorId goes straight to cData.ConsumePrize and the analytics tag, so
    /// prize 3 colour 2 logs "3_2".
    /// </summary>
    public static void SellPrize(int prizeId, int colorId)
    {
        cData.ConsumePrize(prizeId, colorId, 1);
        
        string skey = prizeId.ToString()+"_1";
        mPrizeSet mps = gEconomy.prizeSets[skey];

        // The same goody-bag coins and dollars are credited whichever colour was sold.
        cData.AddCoins(mps.goodyBagCoins);
        cData.AddDollars(mps.goodyBagDollars);
        
        UpdatePrizeCounts(prizeId-1);
        
        cAnalyticsInterface.LogPrizeSold(prizeId.ToString()+"_"+colorId.ToString());
    }

    public static void OnClose()
    {
        
        gSimulation.isPrizeSetCompleted = false;
        pcRefs = null;
    }

    static int GetSetCount(mPrizeStored p0, mPrizeStored p1, mPrizeStored p2)
    {
        int[] prizeArray = new int[3];
        prizeArray[0]=p0.totalCount;
        prizeArray[1]=p1.totalCount;
        prizeArray[2]=p2.totalCount;
        
        // The number of complete sets is the smallest of the three colour totals, so 3, 1, 2 gives
        // 1.
        return Mathf.Min(prizeArray);
    }

    public static mPrizeStored[] GetPrizeStored(int i)
    {
        mPrizeStored[] prizes = null;
        // Maps slot index 0 to 9 onto prize1 to prize10, and any other index returns null.
        if(i == 0)
            prizes = gPlayer.data.prize1;
        else if(i == 1)
            prizes = gPlayer.data.prize2;
        else if(i == 2)
            prizes = gPlayer.data.prize3;
        else if(i == 3)
            prizes = gPlayer.data.prize4;
        else if(i == 4)
            prizes = gPlayer.data.prize5;
        else if(i == 5)
            prizes = gPlayer.data.prize6;
        else if(i == 6)
            prizes = gPlayer.data.prize7;
        else if(i == 7)
            prizes = gPlayer.data.prize8;
        else if(i == 8)
            prizes = gPlayer.data.prize9;
        else if(i == 9)
            prizes = gPlayer.data.prize10;

        return prizes;

    }

    public static int GetSetCountFromId(int id)
    {
        // Takes a 1-based id and caps the set count at 10.
        mPrizeStored[] prizes = GetPrizeStored(id - 1);
        int count = GetSetCount(prizes[0], prizes[1], prizes[2]);
        if(count > 10)
            count = 10;
        return count;
    }

    public static void RefreshCountLabels()
    {
        // Plays the purchase-complete sound, refreshes both header balances and hides both
        // floating currency indicators.
        cAudio.PlaySound(cAudio.Sound.coinBuyComplete);
        pcRefs.coinsLabel.text = gPlayer.data.coins.ToString();
        pcRefs.bucksLabel.text = gPlayer.data.dollars.ToString();
        pcRefs.floatingBucks.SetActive(false);
        pcRefs.floatingCoins.SetActive(false);
    }

}
