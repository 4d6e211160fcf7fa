/*
 * Sets up and tears down the quest map screen. OnOpen finds its references by object name, turns
 * off multi-touch and swaps the regular track for the quest track when sound is on. It may jump
 * straight to a card, and it sets each island's lock and tick from which tier cards are revealed.
 * OnClose restores multi-touch and the regular track. The dialog helpers show the locked-island
 * dialog with a scale tween and close a dialog by hiding the button's parent.
 */
using UnityEngine;
using System.Collections;

public static class cQuest
{
    public static pQuestDialogReferences
    dlgRefs;

    static bool mainCamDisabled;
    static pAudioReferences audioReferences;
    public static pQuestReferences refs = null;
    
    public static void OnOpen()
    {
        audioReferences = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
        refs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
        dlgRefs = GameObject.Find("quest_card_dialogs_references").GetComponent<pQuestDialogReferences>();
		
		// Multi-touch stays off until OnClose turns it back on.
		Input.multiTouchEnabled = false;
		
		// This is gated on the sound setting, not the music setting. With sound off, only the
		// regular track is switched off.
		if(gPlayer.data.soundOn)
		{
			NGUITools.SetActiveSelf(audioReferences.BGMusic.gameObject, false);
     		NGUITools.SetActiveSelf(audioReferences.BGMusicQuest.gameObject, true);
		}
		else
		{
        	NGUITools.SetActiveSelf(audioReferences.BGMusic.gameObject, false);
		}
		if(gSimulation.isRedirectedToQuest)
		{
			// OpenCard clears isRedirectedToQuest, so the jump happens once per redirect.
			OpenCard();
		}
		NGUITools.SetActiveSelf(refs.miniFireWorks, false);

		// A revealed tier card unlocks the next island: a revealed cannon hides the shield lock, a
		// revealed shield hides the dozer lock, and a revealed dozer hides the tornado lock. Each
		// tick shows the tier's own card, and the cannon lock is always hidden.
		NGUITools.SetActiveSelf(refs.cannonLock, false);
		if(!cData.isCardRevealed(gSimulation.cannonTier))
		{
			NGUITools.SetActiveSelf(refs.shieldLock,true);
			NGUITools.SetActiveSelf(refs.cannonTick.gameObject,false);
		}
		else
		{
			NGUITools.SetActiveSelf(refs.shieldLock,false);
			NGUITools.SetActiveSelf(refs.cannonTick.gameObject,true);
		}
		
		if(!cData.isCardRevealed(gSimulation.shieldTier))
		{
			NGUITools.SetActiveSelf(refs.dozerLock,true);
			NGUITools.SetActiveSelf(refs.shieldTick.gameObject,false);
		}
		else
		{
			NGUITools.SetActiveSelf(refs.dozerLock,false);
			NGUITools.SetActiveSelf(refs.shieldTick.gameObject,true);
		}
		
		if(!cData.isCardRevealed(gSimulation.dozerTier))
		{
			NGUITools.SetActiveSelf(refs.tornadoLock,true);
			NGUITools.SetActiveSelf(refs.dozerTick.gameObject,false);
		}
		else
		{
			NGUITools.SetActiveSelf(refs.tornadoLock,false);
			NGUITools.SetActiveSelf(refs.dozerTick.gameObject,true);
		}
		
		if(cData.isCardRevealed(gSimulation.tornadoTier))
		{
			NGUITools.SetActiveSelf(refs.tornadoTick.gameObject,true);
		}
		else
		{
			NGUITools.SetActiveSelf(refs.tornadoTick.gameObject,false);
		} 
		

        Resources.UnloadUnusedAssets();
        cLoadingView.Hide();
    }

    public static IEnumerator DeactivateMainCamera()
    {
		
		 // The 0.1 second delay comes before the check. mainCamDisabled is never cleared in this
		 // class, so after the first run, later runs do nothing.
		 yield  return new WaitForSeconds(0.1f);  
		 
        if(!mainCamDisabled) 
        {
            GameObject.Find("MainGameCamera").SetActive(false);
            mainCamDisabled = true;  
        }
		
    }

    public static void OnClose()
    {
		
		// Regular music comes back only when the music setting is exactly "true", whatever the
		// sound setting that OnOpen checked.
		if(gPlayer.dataExt.musicState == "true")
		{
        	NGUITools.SetActiveSelf(audioReferences.BGMusic.gameObject, true);
		}
		NGUITools.SetActiveSelf(audioReferences.BGMusicQuest.gameObject, false);
		
		Input.multiTouchEnabled = true;
    }
	
	//Bypass the clicked card for when we arrive from table
	static void OpenCard()
	{
		gSimulation.isRedirectedToQuest = false;
		// Island constants map to card names, and any unmatched island falls back to the cannon
		// card.
		switch(gSimulation.currentQuestIsland)
		{
		case gConstants.kPowerUpCoinCannon:	eQuestIslandClick.LoadCard("Cannon");break;
		case gConstants.kPowerUpCoinCage:	eQuestIslandClick.LoadCard("Shield");break;
		case gConstants.kPowerUpMegaDozer:	eQuestIslandClick.LoadCard("Dozer");break;
		case gConstants.kPowerUpTornado:	eQuestIslandClick.LoadCard("tornado");break;
		default: eQuestIslandClick.LoadCard("Cannon");break;
		}
	}
    public static void showIslandLockedDialog()
    {
        NGUITools.SetActive(dlgRefs.blocker, true);
        NGUITools.SetActive(dlgRefs.lockedIslandDialog, true);
        ActivateTween(dlgRefs.lockedIslandDialog);
        
    }
     
    static void ActivateTween(GameObject target )
    {
        // Unlike the options version, this one tolerates a missing TweenScale and also plays the
        // tween forward.
        TweenScale ts = target.GetComponent<TweenScale>();
        if(ts != null)
        {
            ts.enabled = true;
            ts.duration = 0.2f;
            ts.Reset();
            ts.Play(true);
        }
    }
    

    public static void CloseQuestDialog(GameObject closingButton)
    {
        // The dialog is taken to be the button's parent, and the shared blocker is hidden along
        // with it.
        closingButton.transform.parent.gameObject.SetActive(false);
        dlgRefs.blocker.SetActive(false);
    }
}
