/*
 * Drives the options screen and the background music. Initialize must run first to find the audio
 * references that the music toggles use. OnOpen binds the screen's reference component, which
 * UpdateButtonStates, ShowStatsDialog and the sound and notification toggles read until OnClose
 * clears it. Each toggle writes a player setting and then redraws the on/off button pairs from the
 * stored settings. Music state is kept as the string "true" or "false" in the extended player
 * data, while sound and notifications are booleans.
 */
using UnityEngine;

public static class cOptions
{
    static pUIOptionReferences refs;
    public static pAudioReferences audioRefs; 
    // bg music support.
    // On Initialiation, check setting and being bg music conditionally.
    public static void Initialize()
    {
        // Looked up by scene object name, and MusicOn and MusicOff depend on it. Any musicState
        // other than exactly "true", including an empty string, starts with music off.
        audioRefs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
        
        // check if supposed to have music on start.
        if(gPlayer.dataExt.musicState == "true")
        {    
            NGUITools.SetActive(audioRefs.BGMusic.gameObject, true);			
        }
        else
        {		     
            NGUITools.SetActive(audioRefs.BGMusic.gameObject, false);
        }
    }
    public static void OnOpen(GameObject activeKit)
    {
        //map ui references
        GameObject uiOptions = activeKit.transform.FindChild("UIOptionReferences").gameObject;
        // The reference component sits on a child named UIOptionReferences of the active kit, and
        // UpdateButtonStates below needs it to be set.
        refs = uiOptions.GetComponent<pUIOptionReferences>();
        
        // configure resources		
        refs.lblVersion.text = "V " + gSimulation.releaseVersion;
        // Development builds append the build number, so release 1.4 with build 210 gives "V
        // 1.4.210", while a release build shows "V 1.4".
        if(gSimulation.isDevelopmentBuild)
        {
            refs.lblVersion.text += "." + gSimulation.buildVersion;
        }        
        
        UpdateButtonStates();   

        Resources.UnloadUnusedAssets(); 

        cLoadingView.Hide();
    }
    
    /// <summary>
    /// The sound and notification toggles redraw unconditionally, so they rely on refs having been
    /// bound by OnOpen.
    /// </summary>
    public static void SoundOn()
    {
        gPlayer.data.soundOn = true;
        UpdateButtonStates();
    }

    public static void SoundOff()
    {
        gPlayer.data.soundOn = false;
        UpdateButtonStates();
    }

    public static void NotificationsOn()
    {
        gPlayer.data.notificationsOn = true;
        UpdateButtonStates();
    }
// music button support.
// When music on clicked, set to true and on music object.
    
    public static void MusicOn()
    {  
        // This is the string that Initialize, UpdateButtonStates and cQuest.OnClose compare
        // against "true".
        gPlayer.dataExt.musicState = "true";            
        NGUITools.SetActive(audioRefs.BGMusic.gameObject, true);			
		
		// The music toggles can run while another screen is active, and then the redraw is
		// skipped. refs is only bound between OnOpen and OnClose of this screen.
		if(cUI.activeId == cUI.UI.options)
        { 
            UpdateButtonStates();			
        }            
    }

    public static void MusicOff()
    {  
        gPlayer.dataExt.musicState = "false";            
        NGUITools.SetActive(audioRefs.BGMusic.gameObject, false);
		
		if(cUI.activeId == cUI.UI.options)
        { 
            UpdateButtonStates();    
        }
    }
	
    public static void NotificationsOff()
    {
        gPlayer.data.notificationsOn = false;
        UpdateButtonStates();
    }

    /// <summary>
    /// Each setting drives a pair of buttons. Exactly one button of each pair is shown, the one
    /// matching the current state.
    /// </summary>
    static void UpdateButtonStates()
    {
        // sound button state update.
        if(gPlayer.data.soundOn)
        {
            NGUITools.SetActive(refs.btnSoundOn, true);
            NGUITools.SetActive(refs.btnSoundOff, false);
        }        
        else
        {
            NGUITools.SetActive(refs.btnSoundOff, true);
            NGUITools.SetActive(refs.btnSoundOn, false);                
        }
        // music button state update.
        if(gPlayer.dataExt.musicState == "true")
        {
            NGUITools.SetActive(refs.btnMusicOn, true);
            NGUITools.SetActive(refs.btnMusicOff, false);                
        }        
        else
        {
             NGUITools.SetActive(refs.btnMusicOff, true);
             NGUITools.SetActive(refs.btnMusicOn, false);

        }
        if(gPlayer.data.notificationsOn)
        {
            NGUITools.SetActive(refs.btnNotificationsOn, true);            
            NGUITools.SetActive(refs.btnNotifcationsOff, false);            
        }
        else
        {
            NGUITools.SetActive(refs.btnNotifcationsOff, true);            
            NGUITools.SetActive(refs.btnNotificationsOn, false);  
        }
    }

    public static void SendFeedback()
    {
        // Each fragment is already percent-encoded ("%3A%20" is ": ") because it is pasted
        // straight into the mailto template. The device strings go through EscapeURL, while
        // Application.platform is inserted as its enum name.
        string os = "OS%3A%20" + Application.platform + "%20(" + WWW.EscapeURL(SystemInfo.operatingSystem) + ")%20(" + WWW.EscapeURL(SystemInfo.deviceModel) + ")";
        string version = "Version%3A%20" + gSimulation.releaseVersion;
        string platform = "Platform%3A%20" + gSimulation.platform;
        string deviceId = "DID%3A%20" + WWW.EscapeURL(SystemInfo.deviceUniqueIdentifier);

        string mailTo = gSimulation.supportMailTo;
        // The placeholders _OS_, _Version_, _Platform_ and _DID_ in the configured template are
        // replaced by the fragments. A placeholder that is absent from the template adds nothing,
        // and the finished string goes to the system URL handler.
        mailTo = mailTo.Replace("_OS_", os);
        mailTo = mailTo.Replace("_Version_", version);
        mailTo = mailTo.Replace("_Platform_", platform);
        mailTo = mailTo.Replace("_DID_", deviceId);
        Application.OpenURL(mailTo);
    }

    public static void GotoHelp()
    {
        Application.OpenURL(gSimulation.helpURL);
    }

    public static void OnClose()
    {
        // After this, every method that reads refs needs OnOpen to run again first.
        refs = null;
    }

    public static void ShowStatsDialog(mWelcomeBackDialogInfo info)
    {
        NGUITools.SetActiveSelf(refs.dialogBlocker, true);
        ActivateTween(refs.dialogGroup);
        
        refs.level.text = info.level.ToString();
        refs.currentCoins.text = info.currentCoins.ToString();
        refs.xpToNextLevel.text = info.xpToNextLevel.ToString();
        refs.regenLimit.text = info.regenLimit.ToString();        
        

        // Only the minute and second components are shown, and TimeSpan.Minutes ranges from 0 to
        // 59. For example, 3725 seconds shows 2 and 5, and the hour is not displayed.
        System.TimeSpan time = System.TimeSpan.FromSeconds(info.offlineRegenTime);
        refs.OfflineRegenMin.text = time.Minutes.ToString();  
        refs.OfflineRegenSec.text = time.Seconds.ToString();
        
        // With no leftover seconds, the seconds group is hidden. If the minutes label has a
        // UIAnchor, it is re-anchored at relative x 0.57.
        if(time.Seconds<=0)
        {
            NGUITools.SetActiveSelf(refs.SecLabelGrp, false);
            if(refs.OfflineRegenMin.GetComponent<UIAnchor>())
            {  
                refs.OfflineRegenMin.GetComponent<UIAnchor>().relativeOffset.x = 0.57f; 
            }
        }
    }        

    static void ActivateTween(GameObject dlgItem)
    {
        // Expects a TweenScale on the object. Reset rewinds the tween so the 0.2 second scale
        // plays from its start each time the dialog is shown.
        NGUITools.SetActive(dlgItem, true);
        TweenScale t = dlgItem.GetComponent<TweenScale>();
        t.enabled = true;
        t.duration = 0.2f;
        t.Reset();
    }
}
