/*
 * Runs a step-by-step tutorial as a static state machine. NextStep raises gPlayer.data.tutorialId
 * and passes that step's DialogDef from cTutorialDefs to ShowDialog, which only queues it with
 * timestamps. Tick then releases the queued prefab spawns and the dialog once their delays pass,
 * and fades the dialog after fadeTime. Game code reports events through TriggerCallback, which
 * fades the dialog on exit triggers and advances on next-step triggers. Initialize must run before
 * anything reads refs or hudRefs. Finishing the last step or calling SkipTutorialExec clears
 * tutorial mode and stores the "kTutorialComplete" key in PlayerPrefs.
 */
using System;
using UnityEngine;

public static class cTutorial {

  /// <summary>
  /// Events passed to TriggerCallback and compared with a dialog's exit, next-step and permaSleep
  /// triggers. A DialogDef trigger field left unset equals none, so it matches only when none
  /// itself is passed in.
  /// </summary>
  public enum Trigger {
    none, 
    tap,
    fade, 
    prizesTap, 
    prizeDropped, 
    enterMainScene,
    rewardOkTapped,
    cometCoinDropped, 
    secondCometCoinDropped,
    powerupsTap,
    instantUpgradeTapped,
    spinTapped,
    powerupsClosed,
    spinTokenDropped,
    spinStarted,
    spinClosedTap,
    karmaTapped,
    rewardPopup,
    wheelRewardOk,
    upgradeComplete,
    sellPrizeTapped,
    questTap, 
    questIslandTap,
    questClose,
    questCardClose,
    questCellTap,
    coinDropped,
  }

  /// <summary>
  /// Initialize looks up refs only while it is null, but looks up prefabRefs and hudRefs again on
  /// every call.
  /// </summary>
  public static pTutorialReferences refs = null;
  public static pUIMainHudReferences hudRefs;
  public static pInactiveReferences prefabRefs;
  public static DialogDef currentDialog;

  /// <summary>
  /// Pending display set by ShowDialog; Tick shows the dialog once Time.time minus the stamp
  /// exceeds delayBeforeDisplay.
  /// </summary>
  private static bool dialogRequested = false;
  private static float dialogRequestStamp;
  
  /// <summary>
  /// Pending first spawn, released by Tick after delayBeforeSpawn.
  /// </summary>
  private static bool spawnRequested = false;
  private static float spawnRequestStamp;
  
  /// <summary>
  /// Pending second spawn, released by Tick after delayBeforeSpawn2.
  /// </summary>
  private static bool spawnRequested2 = false;
  private static float spawnRequestStamp2;

  /// <summary>
  /// Lets Tick keep running after tutorial mode ends so the final dialog can still time out and
  /// fade; Tick clears it after that fade.
  /// </summary>
  public static bool fadeOutLastDialog = false;
  /// <summary>
  /// Once any dialog sets startStrokeBlink this stays true, so every later dialog also gets the
  /// blinking stroke; no code here sets it back to false.
  /// </summary>
  public static bool strokeBlinkMode = false;
  
  /// <summary>
  /// A value type, so currentDialog holds its own copy; counters and flags changed on it, such as
  /// prizesDropped and isActive, affect only the current step.
  /// </summary>
  public struct DialogDef {
    public bool isActive;
    
    public string text;
    public float textSize;
    public Vector3 textPosition;
    public Vector2 bgSize;
    public Vector2 bgPosition;
    public bool showArrow;
    public float arrowRotation;
    public Vector2 arrowPosition;
    public Vector2 arrowAnimOffset;
    public bool showWelcome;
    public bool showStroke;
    public bool showComplete;

    public bool fadeEnabled;
    public float fadeTime;
    /// <summary>
    /// Start of the fade countdown, set when the dialog shows and when ReshowDialog runs.
    /// </summary>
    public float fadeCountDownStamp;

    public bool disableOnTap;
    

    public Trigger exitTrigger1, exitTrigger2, nextStepTrigger1, nextStepTrigger2, permaSleepTrigger;
    
    public float delayBeforeDisplay;
    
    public bool requestSpawn;
    public float delayBeforeSpawn;
    public GameObject spawnPrefab;
    public Vector3 spawnPosition;
    public Vector3 spawnRotation;

    public bool requestSpawn2;
    public float delayBeforeSpawn2;
    public GameObject spawnPrefab2;
    public Vector3 spawnPosition2;
    public Vector3 spawnRotation2;

    public bool droppedOne, droppedTwo;
    public bool btnShop, btnPrizes, btnPowerUps, btnSpinSet, btnOptions;
    public bool btnClosePowerUps, btnCloseSpin, btnClosePrizes;
    public bool btnUpgradePowerUps, btnInstantUpgrade;
    public bool btnSpin;
    
    public bool displayComplete;

    /// <summary>
    /// TriggerCallback advances on prizeDropped only after prizesDropped reaches this count.
    /// </summary>
    public int prizeDropCount;
    public int prizesDropped;
    
    /// <summary>
    /// 0 sends the first spawn through Spawn, any other value through
    /// cSpawner.TutorialSpecialSpawn; the second spawn always uses Spawn.
    /// </summary>
    public int spawnType;

    public bool showTapHereOnEntry;
    
    public cUI.UI requiresUI;
    
    public Vector2 dialogPosition;
    public bool btnClosePowerUpsPostExit, btnCloseSpinPostExit;
    public bool allowKarma, completionCoins;
    /// <summary>
    /// Either permaSleep being set or requiresAction being false stops ReshowDialog from showing
    /// the step again.
    /// </summary>
    public bool permaSleep;
    public bool requiresAction;

    public Vector3 strokePosition, strokeScale, strokeRotation;

    public bool startStrokeBlink;
    public bool btnSellPrize;

    public bool btnQuest,btnQuestIsland,btnQuestcell,btnQuestClose, btnQuestCardClose;
  }

  /// <summary>
  /// Finds the reference holders by scene object name, so those objects must exist when this runs.
  /// </summary>
  public static void Initialize() {
    if (refs == null) refs = GameObject.Find("TutorialReferences").GetComponent<pTutorialReferences>();
    prefabRefs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
    
    hudRefs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
  }
  
  /// <summary>
  /// Spawns are checked before the display. The call that shows the dialog returns early, so the
  /// fade check starts on the next call.
  /// </summary>
  public static void Tick() {
    if (!(gPlayer.data.inTutorialMode || fadeOutLastDialog)) return;

    // Time.time stays the same within a frame and the test is strict, so even a zero delay fires
    // on a later frame than the request.
    if (spawnRequested && Time.time - spawnRequestStamp > currentDialog.delayBeforeSpawn) {
      if (currentDialog.spawnType == 0) Spawn(currentDialog.spawnPrefab, currentDialog.spawnPosition, currentDialog.spawnRotation);
      else cSpawner.TutorialSpecialSpawn(currentDialog.spawnPrefab, currentDialog.spawnPosition, currentDialog.spawnRotation);
      spawnRequested = false;
    }

    if (spawnRequested2 && Time.time - spawnRequestStamp2 > currentDialog.delayBeforeSpawn2) {
      Spawn(currentDialog.spawnPrefab2, currentDialog.spawnPosition2, currentDialog.spawnRotation2);
      spawnRequested2 = false;
    }
    
    // The fade countdown starts here at display time, not at request time, so delayBeforeDisplay
    // does not shorten fadeTime.
    if (dialogRequested && Time.time - dialogRequestStamp > currentDialog.delayBeforeDisplay) {
      currentDialog.fadeCountDownStamp = Time.time;
      currentDialog.isActive = true;
      dialogRequested = false;
      ShowDialogExec(currentDialog);
      return;
    }
        
    if (!currentDialog.isActive) return;

    // fadeCountDownStamp is set when the dialog shows, and again by ReshowDialog. For a reshown
    // dialog the fade runs 7 seconds after the reshow.
    if (currentDialog.fadeEnabled && Time.time - currentDialog.fadeCountDownStamp > currentDialog.fadeTime) {
      FadeOutDialog();
      // With the flag cleared, Tick returns at its first check once tutorial mode is off.
      if (fadeOutLastDialog) fadeOutLastDialog = false;
    }
    
  }

  /// <summary>
  /// The MAX_TUTORIAL_ID check runs before the increment. If MAX is 12, a call at id 11 moves to 12
  /// and shows the last dialog, and the next call ends tutorial mode without showing anything.
  /// </summary>
  public static void NextStep() {
    
    Debug.Log("tutorial Id for next step is " + gPlayer.data.tutorialId);
    Debug.Log("trigger call back " + currentDialog.nextStepTrigger1  + "," + currentDialog.nextStepTrigger2);

    if (gPlayer.data.tutorialId == cTutorialDefs.MAX_TUTORIAL_ID) {
      gPlayer.data.inTutorialMode = false;
      fadeOutLastDialog = true;
      cHud.EnablePotionBtn();
      
      Debug.Log("setting prefs for tutorial completed as it is last step....");
      PlayerPrefs.SetString("kTutorialComplete", "kTutorialComplete");
      PlayerPrefs.Save();
    }

    if (!gPlayer.data.inTutorialMode) return;
    
    gPlayer.data.tutorialId ++;

    // Replacing currentDialog here also resets prizesDropped and isActive to the new definition's
    // values.
    DialogDef def = cTutorialDefs.GetDefinition(gPlayer.data.tutorialId);
    ShowDialog(def);
    
    cAnalyticsInterface.LogTutorialEvent("Tutorial Step",gPlayer.data.tutorialId);

  }
  
  /// <summary>
  /// Queues the step without drawing it. Clearing a spawn flag when the new step has no request
  /// cancels a spawn still pending from the previous step.
  /// </summary>
  static void ShowDialog(DialogDef def) {
    dialogRequested = true;
    dialogRequestStamp = Time.time;
    currentDialog = def;
    if (def.requestSpawn) {
      spawnRequested = true;
      spawnRequestStamp = Time.time;
    }else {
      spawnRequested = false;
    }
    if (def.requestSpawn2) {
      spawnRequested2 = true;
      spawnRequestStamp2 = Time.time;
    }else {
      spawnRequested2 = false;
    }
  }

  /// <summary>
  /// playAudio is false only from ReshowDialog, which replays the tip without its sound.
  /// </summary>
  static void ShowDialogExec(DialogDef def, bool playAudio = true) {

    Debug.Log("def trigger " +def.nextStepTrigger1 );

    if (!gPlayer.data.inTutorialMode) return;
    
    // Runs each time the dialog is displayed, including when ReshowDialog shows it again; the same
    // holds for allowKarma.
    if (def.completionCoins) refs.DoCoinRewardSequence();

    if (gPlayer.data.tutorialId == cTutorialDefs.MAX_TUTORIAL_ID) {
      cAudio.PlaySound(cAudio.Sound.dollarCoin);

    }else if (playAudio) cAudio.PlaySound(cAudio.Sound.tip);

    NGUITools.SetActive(refs.dialogGroup, true);
    refs.bg.GetComponent<BoxCollider>().enabled = true;
    
    if (!def.showArrow) NGUITools.SetActive(refs.arrow, false);
    else {
      NGUITools.SetActive(refs.arrow, true);
      FadeIn(refs.arrow);
    }
    
    if (!def.showWelcome) NGUITools.SetActive(refs.imgWelcome, false);
    else {
      NGUITools.SetActive(refs.imgWelcome, true);
      FadeIn(refs.imgWelcome);
    }
    
    if (!def.showStroke) NGUITools.SetActive(refs.stroke, false);
    else {
      refs.stroke.transform.localScale = def.strokeScale;
      refs.stroke.transform.localPosition = def.strokePosition;
      refs.stroke.transform.localRotation = Quaternion.Euler(def.strokeRotation);
      NGUITools.SetActive(refs.stroke, true);
      FadeIn(refs.stroke);
    }
    
    if (!def.showComplete) NGUITools.SetActive(refs.imgComplete, false);
    else {
      NGUITools.SetActive(refs.imgComplete, true);
      FadeIn(refs.imgComplete);
    }
    
    FadeIn(refs.bg);
    FadeIn(refs.text);

    refs.dialogGroup.transform.localPosition = new Vector3(def.dialogPosition.x, def.dialogPosition.y, 0);
    refs.text.GetComponent<UILabel>().text = def.text;
    refs.text.transform.localScale = new Vector3(def.textSize, def.textSize, 1);
    refs.text.transform.localPosition = new Vector3(def.textPosition.x, def.textPosition.y, def.textPosition.z);
    refs.bg.transform.localScale = new Vector3(def.bgSize.x, def.bgSize.y, 1);
    refs.bg.transform.localPosition = new Vector3(def.bgPosition.x, def.bgPosition.y, 0);
    
    // Keeps the arrow's existing x and y rotation and replaces only the z angle.
    Vector3 rot = refs.arrow.transform.localRotation.eulerAngles;
    refs.arrow.transform.localRotation = Quaternion.Euler(rot.x, rot.y, def.arrowRotation);
    refs.arrow.transform.localPosition = new Vector3(def.arrowPosition.x, def.arrowPosition.y, 0);
    
    TweenPosition arrowTween = refs.arrow.GetComponent<TweenPosition>();
    
    
    // The tween moves the arrow from its position by the offset; position (100, 50) with offset
    // (0, 20) gives a target of (100, 70).
    arrowTween.from = new Vector3(def.arrowPosition.x, def.arrowPosition.y, 0);
    arrowTween.to = new Vector3(def.arrowPosition.x + def.arrowAnimOffset.x, def.arrowPosition.y + def.arrowAnimOffset.y, 0);


    // Skip controls are switched on at step 1, and at later steps only if the skip object is
    // currently inactive.
    if (gPlayer.data.tutorialId == 1 || (gPlayer.data.tutorialId > 1 && !refs.skip.activeSelf)) {
      NGUITools.SetActive(refs.skip, true);
      NGUITools.SetActive(refs.skipBarBase, true);     
      NGUITools.SetActive(refs.skipBarFill, true);     
      NGUITools.SetActive(refs.skipBarShine, true);     
    }
    
    // The float cast avoids integer division; id 3 of MAX 12 gives a fill of 0.25.
    refs.skipBarFill.GetComponent<UIFilledSprite>().fillAmount = (float)gPlayer.data.tutorialId / cTutorialDefs.MAX_TUTORIAL_ID;

    if (def.allowKarma) {
      // Adds the gap between maxKarma and the player's current karma, which fills karma to the
      // maximum.
      cBanker.ExecAddKarma(gEconomy.generalSettings.maxKarma - gPlayer.data.karma, 0.5f);
      cAudio.PlaySound(cAudio.Sound.karmaUp);
    }
    
    if (currentDialog.showTapHereOnEntry) {
      if (hudRefs.tapHere != null) {
        NGUITools.SetActive(hudRefs.tapHere, true);
        hudRefs.tapHere.GetComponent<TweenAlpha>().Reset();
      }
    }
    
    if (currentDialog.startStrokeBlink || strokeBlinkMode) {
      TweenAlpha strokeTween = refs.stroke.GetComponent<TweenAlpha>();
      strokeTween.method = UITweener.Method.EaseInOut;
      strokeTween.style = UITweener.Style.PingPong;
      strokeTween.duration = 0.35f;
      strokeBlinkMode = true;
    }

  }
  
  /// <summary>
  /// Exit, next-step and permaSleep checks run in that order. NextStep replaces currentDialog, so
  /// after an advance the permaSleep test compares against the new step's trigger.
  /// </summary>
  public static void TriggerCallback(Trigger trigger) {
    
    if (!gPlayer.data.inTutorialMode) return;
    
    if (currentDialog.isActive) {
      if (trigger == currentDialog.exitTrigger1 || trigger == currentDialog.exitTrigger2) {
        // Cleared before fading; FadeIn sets it back to true when the next element fades in.
        refs.bg.GetComponent<eTutorialTapped>().allowFadeTrigger = false;
        FadeOutDialog();
        // FadeOutDialog cleared isActive, and this sets it true again while the visuals fade, so
        // Tick and TutorialTapped still treat the step as live.
        if (currentDialog.btnClosePowerUpsPostExit) {
          currentDialog.btnClosePowerUps = true;
          currentDialog.isActive = true;
        }else if(currentDialog.btnCloseSpinPostExit) {
          currentDialog.btnCloseSpin = true;
          currentDialog.isActive = true;
        }
      }
    }
      
    if (trigger == currentDialog.nextStepTrigger1 || trigger == currentDialog.nextStepTrigger2) {
      
      // The step returns without advancing until prizesDropped reaches prizeDropCount. For
      // example, with prizeDropCount 2 the first drop gives 1 < 2 and returns.
      if (trigger == Trigger.prizeDropped) {
        currentDialog.prizesDropped ++;
        if (currentDialog.prizesDropped < currentDialog.prizeDropCount) {
          return;
        }
      }

      Debug.Log("calling next step...");
      NextStep();
    }

    if(trigger == currentDialog.permaSleepTrigger) currentDialog.permaSleep = true;
    
  }
  
  /// <summary>
  /// Only dialogs with disableOnTap close on a tap; others wait for a trigger or their fade time.
  /// </summary>
  public static void TutorialTapped() {
    if (currentDialog.isActive) {
      if (currentDialog.disableOnTap) {
        FadeOutDialog();
      }
    }
  }

  /// <summary>
  /// The state flags are set before the null check, so the step counts as finished even when no UI
  /// references exist.
  /// </summary>
  static void FadeOutDialog() {
    currentDialog.isActive = false;
    currentDialog.displayComplete = true;

    if (refs == null || refs.bg == null) return;
    
    refs.bg.GetComponent<BoxCollider>().enabled = false;
    
    FadeOut(refs.bg);
    FadeOut(refs.arrow);
    FadeOut(refs.text);
    FadeOut(refs.imgWelcome);
    FadeOut(refs.imgComplete);
    FadeOut(refs.stroke);

    // The skip bar fades as the dialog before the last step closes, so it is gone when the last
    // step shows.
    if (gPlayer.data.inTutorialMode && gPlayer.data.tutorialId == cTutorialDefs.MAX_TUTORIAL_ID - 1) {
      refs.skip.GetComponent<BoxCollider>().enabled = false;
      FadeOut(refs.skip);
      FadeOut(refs.skipBarBase);
      FadeOut(refs.skipBarFill);
      FadeOut(refs.skipBarShine);
    }
  }
  
  /// <summary>
  /// Unlike FadeIn this does not reset the tween before playing it forward from 1 to 0.
  /// </summary>
  static void FadeOut(GameObject element) {
    TweenAlpha tween = element.GetComponent<TweenAlpha>();
    tween.method = UITweener.Method.EaseOut;
    tween.style = UITweener.Style.Once;
    tween.from = 1f;
    tween.to = 0;
    tween.Play(true);
  }
  
  /// <summary>
  /// Resets the tween so each fade-in starts again from alpha 0.
  /// </summary>
  static void FadeIn(GameObject element) {
    refs.bg.GetComponent<eTutorialTapped>().allowFadeTrigger = true;
    TweenAlpha tween = element.GetComponent<TweenAlpha>();
    tween.method = UITweener.Method.EaseIn;
    tween.from = 0f;
    tween.to = 1f;
    tween.Reset();
    tween.Play(true);
  }

  /// <summary>
  /// Spawns through the prize spawner, then by default lets the spawned object's rigidbody rotate.
  /// </summary>
  static public void Spawn(GameObject prefab, Vector3 position, Vector3 pRotation, bool defreezeRotation = true) {
    GameObject prizeSpawned = cSpawner.ExecPrizeSpawn(prefab, position, pRotation);
    if(defreezeRotation)
      prizeSpawned.rigidbody.freezeRotation = false;
  }

  /// <summary>
  /// Shows a faded step again while it still waits for the player to act. The guards stop this
  /// after the last step, for steps that need no action, and for permaSleep steps. fadeTime is
  /// overwritten with 7 on currentDialog, so this step uses 7 seconds for every later fade.
  /// </summary>
  public static void ReshowDialog() {

    if (gPlayer.data == null) return;

    if (!gPlayer.data.inTutorialMode) return;

    if (!currentDialog.displayComplete) return;

    if (currentDialog.permaSleep) return;

    if (!currentDialog.requiresAction) return;

    if (gPlayer.data.tutorialId == cTutorialDefs.MAX_TUTORIAL_ID) return;
    
    currentDialog.fadeCountDownStamp = Time.time;
    currentDialog.isActive = true;
    currentDialog.displayComplete = false;
    // Drops any queued display so Tick does not show the same dialog a second time.
    dialogRequested = false;

    currentDialog.fadeTime = 7f;
    
    ShowDialogExec(currentDialog, false);

    HideSkipDialog();
  }

  public static void ProgressIndicator() {
    if (refs != null) refs.ShowProgressNotification();
  }

  public static void ShowSkipDialog() {
    NGUITools.SetActive(refs.skipConfirmBg, true);
    NGUITools.SetActive(refs.skipConfirmCancel, true);
    NGUITools.SetActive(refs.skipConfirmOk, true);
    NGUITools.SetActive(refs.skipConfirmBlocker, true);
  }

  public static void HideSkipDialog() {
    NGUITools.SetActive(refs.skipConfirmBg, false);
    NGUITools.SetActive(refs.skipConfirmCancel, false);
    NGUITools.SetActive(refs.skipConfirmOk, false);
    NGUITools.SetActive(refs.skipConfirmBlocker, false);
  }

  /// <summary>
  /// Setting tutorialId to MAX_TUTORIAL_ID + 1 keeps every check that compares the id with
  /// MAX_TUTORIAL_ID from matching after a skip.
  /// </summary>
  public static void SkipTutorialExec() {
    cAnalyticsInterface.LogTutorialEvent("Tutorial Skip",gPlayer.data.tutorialId);

    HideSkipDialog();
    gPlayer.data.inTutorialMode = false;
    gPlayer.data.tutorialId = cTutorialDefs.MAX_TUTORIAL_ID + 1;
    NGUITools.SetActive(refs.dialogGroup, false);
    NGUITools.SetActive(refs.skip, false);
    NGUITools.SetActive(refs.skipBarBase, false);     
    NGUITools.SetActive(refs.skipBarFill, false);     
    NGUITools.SetActive(refs.skipBarShine, false);
    if (cUI.activeId == cUI.UI.mainMenu)
      cHud.EnablePotionBtn();
    // Destroys the tutorial object set that refs.tutorialSet points to.
    UnityEngine.Object.Destroy(refs.tutorialSet);

    Debug.Log("setting prefs for tutorial completed as tutorial is skipped....");
    PlayerPrefs.SetString("kTutorialComplete", "kTutorialComplete");
    PlayerPrefs.Save();

  }

  public static void DisableTapHere() {
    NGUITools.SetActive(hudRefs.tapHere, false);
  }

  /// <summary>
  /// Shows the hint only outside tutorial mode and up to player level 10. It reads hudRefs, which
  /// Initialize sets.
  /// </summary>
  public static void EnableTapHere() {
    if (gPlayer.data == null || gPlayer.data.inTutorialMode || gPlayer.data.level > 10) return;
    if (refs == null) refs = GameObject.Find("TutorialReferences").GetComponent<pTutorialReferences>();
    
    NGUITools.SetActive(hudRefs.tapHere, true);
    
  }
}
