using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static state for the prize wheel. refs is valid only between OnOpen and OnClose.
/// </summary>
public static class cWheel {
	
	#region vars
	
	public static bool megaWheelActive = false;
	public static Transform standardWheelTransform;
	public static Transform megaWheelTransform;
	public static pWheelSettings settings;
	private static pUIGrandWheelReferences refs;
	
	// spinning variables
	public static bool spinOn = false; // spinning is still on
	public static float spinStartTime; // how many second has passed since we started spinning
	public static Transform spinTransform; // the image that will spin
	public static float spinStopAngle; // what angle to stop spinning at
	
	// intermediate variables we'll use to calculate some shiz
	public static float spinDecelDistance; // how far will the wheel spin while decelerating from max to coast
	public static float spinDecelTime;     // how long will it decelerate from max to coast
	
	public static float spinCoastDecelDistance; // how far will the wheel spin while it goes from coast to stop
	public static float spinCoastDecelTime; // how long will the wheel go from coast to stop
	
	public static float spinLastAudioTickDistance; // distance when we last played and audio tick
	
	public static float spinDistance; // actual distance it spins
	

	public static mWheelSlot winningSlot; // the winning wheel slot
	
	// dialog
	public static bool dialogOn = false;
	public static List<GameObject> dialogDeactivation;
	
	
	public static bool initialized = false; // is this wheel initialized?

	#endregion

	#region main functions
	/// <summary>
	/// Time of the last once-per-second update in Tick.
	/// </summary>
	private static float lastTick=0;

	public static void OnOpen(GameObject wheelKit) {
		// get the necessary references from the close up wheel
		GameObject scenewheel = wheelKit.transform.FindChild("UIGrandWheelReferences").gameObject;
		refs = scenewheel.GetComponent<pUIGrandWheelReferences>();
		settings = scenewheel.GetComponent<pWheelSettings>();
		

		
		// deactivate stuffs
		cUI.DeactivateList(refs.defaultDeactivationList);
		
		
		standardWheelTransform = refs.imgWheelSpinner.transform;
		megaWheelTransform = refs.imgWheelSpinnerMega.transform;
		
		refs.lblSpinTokens.text = "" + gPlayer.data.spinTokens;
		refs.lblCoins.text = "" + gPlayer.data.coins;
		refs.lblBucks.text = "" + gPlayer.data.dollars;
		
		if (megaWheelActive) {
			ShowMegaWheelElements();
		}
		
		initialized = true;
		UpdateWheelTimers();
		Resources.UnloadUnusedAssets();
		cLoadingView.Hide();
	}
	
	public static void OnClose() {
		refs = null;
		standardWheelTransform = null;
		megaWheelTransform = null;
		
		initialized = false;
	}
	
	/// <summary>
	/// Runs every frame, but does work at most once per second while the wheel is initialized.
	/// </summary>
	public static void Tick() {
		if (!initialized) { 
			return;
		}
		
		if(Time.time-lastTick>=1){
			lastTick=Time.time;
			if (cUI.activeId==cUI.UI.grandWheel )UpdateWheelTimers();
			// Timers keep counting, but the weekday/weekend wheel switch waits until no spin or
			// dialog is running.
			if (dialogOn || spinOn) return;
			
			if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday 
			|| System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday) {

				if (gSimulation.isMegaWheelTime) {
					
				} else {
					gSimulation.isMegaWheelTime = true;
				}
				if (!megaWheelActive && cUI.activeId == cUI.UI.grandWheel) {
					ShowMegaWheelDialog();
					ShowMegaWheelElements();
				}
			} else {
				// On weekdays the main menu's mega-spin button is hidden if it is showing.
				if (cUI.activeId == cUI.UI.mainMenu && cHud.refs.btnMegaSpin.activeSelf) {
						cHud.ShowMegaSpin(false);
				}
				// if mega wheel is activated and we're supposed to be on a regular wheel day
				if (megaWheelActive && cUI.activeId == cUI.UI.grandWheel) {
					ShowGrandWheelDialog();
				}		
			}

		}

	}
	
	// wheel f u n c t i o n s
	static void UpdateWheelTimers() { // update the counter for the countdown
		if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday 
			|| System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday) {
			TickTimeToWorkWeek();
		} else {
			TickTimeToWeekend();
		}	
	}
	static void TickTimeToWeekend() {
		// Full days left before Saturday, on top of the rest of today. For example, Wednesday (3)
		// gives 6-3-1 = 2 days plus the time to midnight, which ends at Saturday 00:00. Friday
		// gives 0.
		int numDays = 6 - (int)System.DateTime.Now.DayOfWeek-1; // days until Saturday
		// get seconds until tomorrow
		System.TimeSpan ts = System.DateTime.Today.AddDays(1).Subtract(System.DateTime.Now);
		 
		// The cast drops fractional seconds.
		int seconds = (int) ts.TotalSeconds; // get that in seconds
		
		System.TimeSpan timeLeft = System.TimeSpan.FromSeconds(seconds + (numDays * 86400));

		refs.lblTimerDays.text=timeLeft.Days.ToString("D2");
		refs.lblTimerHours.text=timeLeft.Hours.ToString("D2");
		refs.lblTimerMinutes.text=timeLeft.Minutes.ToString("D2");
		refs.lblTimerSeconds.text=timeLeft.Seconds.ToString("D2");
	
	}
	static void TickTimeToWorkWeek() {

		int numDays = 0;
		// Saturday adds one full day. Sunday counts only to midnight, so both end at Monday 00:00.
		if (System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday) {
			numDays = 1;
		}

		// get seconds until tomorrow
		System.TimeSpan ts = System.DateTime.Today.AddDays(1).Subtract(System.DateTime.Now);
		 
		int seconds = (int) ts.TotalSeconds; // get that in seconds
		
		System.TimeSpan timeLeft = System.TimeSpan.FromSeconds(seconds + (numDays * 86400));
		
		refs.lblTimerDays.text=timeLeft.Days.ToString("D2");
		refs.lblTimerHours.text=timeLeft.Hours.ToString("D2");
		refs.lblTimerMinutes.text=timeLeft.Minutes.ToString("D2");
		refs.lblTimerSeconds.text=timeLeft.Seconds.ToString("D2");
	}
	
	// w h e e l _ m e c h a n i c _ f u n c t i o n s
	public static void StartSpin() {
		SetDuringSpinButtonsState(false);
		refs.btnSpin.enabled = false; // dont allow another spin
		spinOn = true; // activite the spinOn, the Wheel.cs will call SpinWheel() every frame
		spinStartTime = Time.time; // start time
		
		// calculate the time and distance it takes to go from spinMaxSpeed to spinCoastSpeed
		spinDecelTime = (settings.spinCoastSpeed- settings.spinMaxSpeed) / settings.spinDecel;
		spinDecelDistance = settings.spinMaxSpeed * spinDecelTime + 0.5f * settings.spinDecel * spinDecelTime * spinDecelTime;
		
		// calculate the time and distance it takes to go from spinCoastSpeed to ZERO
		spinCoastDecelTime = -1 * (settings.spinCoastSpeed  / settings.spinCoastDecel);
		spinCoastDecelDistance = settings.spinCoastSpeed * spinCoastDecelTime + 0.5f * settings.spinCoastDecel * spinCoastDecelTime * spinCoastDecelTime;
		
		// calculate the spinStopAngle
		float tempAngle = ((-1) * (spinTransform.rotation.eulerAngles.z +  spinDecelDistance + spinCoastDecelDistance) % 360);
		
		tempAngle += spinStopAngle;
		
		spinTransform.Rotate(new Vector3(0f, 0f, tempAngle));
	}
	/// <summary>
	/// Called every frame. Velocity follows the two linear phases that StartSpin computed. Once
	/// both phases are over, it opens the prize dialog.
	/// </summary>
	public static void SpinWheel() {
		if (!spinOn) return;
		if (dialogOn) return;

		float elapsed = Time.time - spinStartTime; // time elapsed since the start time
		
		float vel = 0; // current velocity 
		
		if (elapsed < spinDecelTime) { // if we're in the deceleration phase
			vel = (settings.spinMaxSpeed + settings.spinDecel * elapsed ) * 1;
		} else if (elapsed < spinDecelTime + spinCoastDecelTime) { // if we're in coast phase
			vel = (settings.spinCoastSpeed + settings.spinCoastDecel * (elapsed - spinDecelTime)) * 1;	
		} else { // spin has stopped
			ShowPrizeDialog();
			return;
		}
		
		spinTransform.Rotate(new Vector3(0f, 0f, vel * Time.deltaTime));
		
		spinDistance += vel * Time.deltaTime;
		
		// A zero last-tick distance forces the first tick. Distance is negated to match the
		// comparison against spinAudioTickDistance.
		if (spinLastAudioTickDistance == 0 || ((-1 * spinDistance) - spinLastAudioTickDistance) > settings.spinAudioTickDistance) {
			cAudio.PlaySound(cAudio.Sound.slotTing);
			spinLastAudioTickDistance = -1 * spinDistance;
		}
		
		
	} // end of spinning
	
	public static void DoSpin() {
		if (gPlayer.data.inTutorialMode) {
			if (!cTutorial.currentDialog.isActive) {
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			} else if(cTutorial.currentDialog.btnSpin){
				cTutorial.TriggerCallback(cTutorial.Trigger.spinStarted);
			}
			else{
				cTutorial.ProgressIndicator();
				return;
			}
		}
		if (gPlayer.data.spinTokens == 0) {
			ShowBuyMoreTokensDialog();
			return;
		}
		
		gPlayer.data.spinTokens--;
		refs.lblSpinTokens.text = "" + gPlayer.data.spinTokens;
		
		Dictionary<int, mWheelSlot> slots = gEconomy.standardWheelSlots;
		spinTransform = standardWheelTransform;
		if (megaWheelActive) { // proceed with megawheel
			slots = gEconomy.megaWheelSlots;
			spinTransform = megaWheelTransform;
			
			cAnalyticsInterface.LogSpinWheelSpins("Wheel Mega Spins");
		} else {
			cAnalyticsInterface.LogSpinWheelSpins("Wheel Regular Spins");
		}
		
		// Cumulative pick. Slots are looked up by keys 1..Count, and their probabilities are
		// expected to add up to 100.
		float selectPrizeValue = Random.value * 100; // 0 to 100
		winningSlot = new mWheelSlot();
		
		float runningPercentage = 0;
		// loop through the slot probabilities and determine the winning prizes
		for (int i=1; i <= slots.Count; i++) {
			mWheelSlot tempSlot = slots[i];
			
			runningPercentage += tempSlot.probability;
			
			if (selectPrizeValue <= runningPercentage) {
				// the winning prize
				winningSlot = tempSlot;
				break;
			}

		}
		
		// If no slot was hit, the placeholder slot has probability 0, so slot 1 wins.
		if(winningSlot.probability==0) {
			winningSlot = slots[1];
			Debug.Log("Invalid wheel probabilities! Check economy file."); // safety!
		}

	
		
		// all prizes are defined at -15 to 25 degrees
		// make sure that the decelleration we'll give will stop the stop 5 degress away from the edge
		
		// buffer of 7 degress
		float buffer = 7;
		
		// NOTES: destination angle shiz is reversed, since the wheel is spinning to the right
		//        the angles are also negative meaning the are toward the negative z axis
		
		
		// this is destination angle, i merely need just the difference
		spinStopAngle = winningSlot.startAngle + buffer + (Random.value * (winningSlot.endAngle - buffer - (winningSlot.startAngle + buffer)));
		
		// The stop angle is uniform within the slot, kept 7 degrees in from each edge.
		Debug.Log("Winning slot=" + winningSlot.slotId + " startangle=" + winningSlot.startAngle + " endangle=" + winningSlot.endAngle);
		
		
		// do this at the start of the wheel spin
		StartSpin();
	}
	
	
	#endregion
	
	#region dialog 
	// Prize won dialog
	public static void ShowPrizeDialog() {
		cAudio.PlaySound(cAudio.Sound.rewardUp);
		dialogOn = true;
		dialogDeactivation = new List<GameObject>();
		ResetScale(refs.dialogGroup);
		
		Activate(refs.dlg_shade);
		Activate(refs.dlg_btn_ok);
		
		ActivateWithTween(refs.dlg_btn_ok_sprite);
		ActivateWithTween(refs.dlg_bg);
		ActivateWithTween(refs.dlg_won_caption);
		ActivateWithTween(refs.dlg_lbl_item_title);
		
		// The coin rewards pay coins and the dollar rewards pay dollars. Anything else is a
		// collectible prize looked up by winningId.
		int prizeType = winningSlot.rewardType;
		if (prizeType == gConstants.kRewardCoin 
		|| prizeType == gConstants.kRewardBigCoin 
		|| prizeType == gConstants.kRewardGrandCoin
		|| prizeType == gConstants.kRewardMegaCoin) {
			ActivateWithTween(refs.dlg_left_coins);
			ActivateWithTween(refs.dlg_right_coins);
			refs.dlg_lbl_item_title.GetComponent<UILabel>().text = ""+winningSlot.quantity+" 个金币";
			int amount=cData.AddCoins(winningSlot.quantity);
			refs.lblCoins.text = "" + gPlayer.data.coins;
			cHud.SetCoinText(""+amount);
		} else if (prizeType == gConstants.kRewardDollar 
		|| prizeType == gConstants.kRewardBigDollar 
		|| prizeType == gConstants.kRewardGrandDollar
		|| prizeType == gConstants.kRewardMegaDollar) {
			ActivateWithTween(refs.dlg_left_dollars);
			ActivateWithTween(refs.dlg_right_dollars);
			refs.dlg_lbl_item_title.GetComponent<UILabel>().text = ""+winningSlot.quantity+" 钞票";
			cData.AddDollars(winningSlot.quantity);
			refs.lblBucks.text = "" + gPlayer.data.dollars;
		} else {
			// prizes
			int prizeId = winningSlot.winningId;
			int additionalCount = 0;
			
			int beforeSetCount = cPrizeCabinet.GetSetCountFromId(prizeId);
			
			
			if (prizeId == 2) {
				ActivateWithTween(refs.dlg_left_icon2a);
				ActivateWithTween(refs.dlg_right_icon2a); 
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一只小狗狗";
			} else if (prizeId == 3) {
				ActivateWithTween(refs.dlg_left_icon3a);
				ActivateWithTween(refs.dlg_right_icon3a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一个三八式收音机";
			} else if (prizeId == 4) {
				ActivateWithTween(refs.dlg_left_icon4a);
				ActivateWithTween(refs.dlg_right_icon4a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一盒巧克力";
			} else if (prizeId == 5) {
				ActivateWithTween(refs.dlg_left_icon5a); 
				ActivateWithTween(refs.dlg_right_icon5a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一只企鹅";
			} else if (prizeId == 7) {
				ActivateWithTween(refs.dlg_left_icon7a);
				ActivateWithTween(refs.dlg_right_icon7a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一只熊猫达人";
			} else if (prizeId == 8) {
				ActivateWithTween(refs.dlg_left_icon8a);
				ActivateWithTween(refs.dlg_right_icon8a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一辆跑车";
			} else if (prizeId == 9) {
				ActivateWithTween(refs.dlg_left_icon9a);
				ActivateWithTween(refs.dlg_right_icon9a);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一只兜兜猴";
			} else if (prizeId == 10) {
				ActivateWithTween(refs.dlg_left_icon10c);
				ActivateWithTween(refs.dlg_right_icon10c);
				refs.dlg_lbl_item_title.GetComponent<UILabel>().text = "一个小丑布偶";
				// Prize 10 is added with an extra count of 2.
				additionalCount = 2;
			} 
			
			cData.AddPrize(prizeId, additionalCount);
			
			int afterSetCount = cPrizeCabinet.GetSetCountFromId(prizeId);
			
			// A rise in set count means a set was completed. The prizeSets key is
			// "<prizeId>_<setCount>".
			if (afterSetCount > beforeSetCount ) { // completed a set
				string idx  = prizeId + "_" + afterSetCount;
				mPrizeSet prizeSet = gEconomy.prizeSets[idx];
				
				mPrizeSetDialogInfo tempDialogInfo = new mPrizeSetDialogInfo();
				tempDialogInfo.prizeId = prizeId;
				tempDialogInfo.setCount = afterSetCount;
				tempDialogInfo.dollars = prizeSet.goodyBagDollars;
				tempDialogInfo.xp = prizeSet.goodyBagExp;
				tempDialogInfo.coins = prizeSet.goodyBagCoins;

				Debug.Log("prize set completed... " + prizeId);
				gSimulation.isPrizeSetCompleted = true;
				
			}
		}
			
	}
	
	/// <summary>
	/// Unlike PrizeDialogClosed, this leaves the buy and close buttons alone, because the no-token
	/// path never disabled them.
	/// </summary>
	public static void MoreTokensDialogClosed() {
		spinOn = false;
		refs.btnSpin.enabled = true; // allow spinning again
		dialogOn = false;
		DeactivateDialog();
	}
	
	public static void PrizeDialogClosed() {
		SetDuringSpinButtonsState(true);
		spinOn = false;
		refs.btnSpin.enabled = true; // allow spinning again
		dialogOn = false;
		DeactivateDialog();
		cTutorial.TriggerCallback(cTutorial.Trigger.wheelRewardOk);
	}
	
	/// <summary>
	/// The flag is set even in tutorial mode, but the dialog is skipped there.
	/// </summary>
	public static void ShowMegaWheelDialog() {
		megaWheelActive = true;
		if (gPlayer.data.inTutorialMode) {
			return;
		}
		// spinOn and dialogOn stay true while the dialog is open. This blocks spins and the switch
		// check in Tick until the dialog is closed.
		spinOn = true;
		refs.btnSpin.enabled = false;
		dialogOn = true;
		dialogDeactivation = new List<GameObject>();
		ResetScale(refs.dialogGroup);
		
		Activate(refs.dlg_shade);
		Activate(refs.dlg_btn_ok);
		
		ActivateWithTween(refs.dlg_mega_start);
		ActivateWithTween(refs.dlg_btn_ok_sprite);
		ActivateWithTween(refs.dlg_bg);
		
		cAudio.PlaySound(cAudio.Sound.wheelMega);
		
		
		
	}
	public static void ShowMegaWheelElements() {
		NGUITools.SetActive(refs.imgWheelSpinnerMega, true);
		NGUITools.SetActive(refs.bg_mega, true);
		NGUITools.SetActive(refs.img_notch_mega, true);
		
		NGUITools.SetActive(refs.imgWheelSpinner, false);
		NGUITools.SetActive(refs.bg_master, false);
		NGUITools.SetActive(refs.img_notch, false);
	}
	public static void ShowGrandWheelDialog() {
		spinOn = true;
		refs.btnSpin.enabled = false;
		dialogOn = true;
		dialogDeactivation = new List<GameObject>();
		
		megaWheelActive = false;
		
		ResetScale(refs.dialogGroup);
		NGUITools.SetActive(refs.imgWheelSpinner, true);
		NGUITools.SetActive(refs.bg_master, true);
		NGUITools.SetActive(refs.img_notch, true);
		NGUITools.SetActive(refs.imgWheelSpinnerMega, false);
		NGUITools.SetActive(refs.bg_mega, false);
		NGUITools.SetActive(refs.img_notch_mega, false);
		Activate(refs.dlg_shade);
		Activate(refs.dlg_btn_ok);
		
		ActivateWithTween(refs.dlg_mega_end);
		ActivateWithTween(refs.dlg_btn_ok_sprite);
		ActivateWithTween(refs.dlg_bg);
		cAudio.PlaySound(cAudio.Sound.wheelGrand);
	}

	
	// sample dialog for when you spin but dont have enough tokens
	public static void ShowBuyMoreTokensDialog() {
		spinOn = true;
		refs.btnSpin.enabled = false;
		dialogOn = true; // dialog is activate on
		
		dialogDeactivation = new List<GameObject>();
		ResetScale(refs.dialogGroup);
		
		// show dialog canvas
		Activate(refs.dlg_shade);
		Activate(refs.dlg_tokens_ok);
		Activate(refs.dlg_btn_cancel);
		
		ActivateWithTween(refs.dlg_caption_tokens);
		ActivateWithTween(refs.dlg_icon_token_left);
		ActivateWithTween(refs.dlg_icon_token_right);
		ActivateWithTween(refs.dlg_tokens_ok_sprite);
		ActivateWithTween(refs.dlg_btn_cancel_sprite);
		ActivateWithTween(refs.dlg_bg);
	}


	private static void DeactivateDialog() {
		if (dialogDeactivation == null) {
			return;
		}
		
		foreach (GameObject obj in dialogDeactivation) {
			if (obj != null) NGUITools.SetActive(obj, false); 
		}
		
	}
	
	// helper functions
	private static void Activate(GameObject dlgItem) {
		
		NGUITools.SetActive(dlgItem, true);
		dialogDeactivation.Add(dlgItem);
	}
	
	private static void ActivateWithTween(GameObject dlgItem) {
		NGUITools.SetActive(dlgItem, true);
		dialogDeactivation.Add(dlgItem);
	}
	/// <summary>
	/// Replays the dialog's 0.2 s scale-in from the start.
	/// </summary>
	private static void ResetScale(GameObject item) {
		TweenScale scale = item.GetComponent<TweenScale>();
		scale.enabled = true;
		scale.duration = .2f;
		scale.Reset();
		scale.Play(true);
	}
	
	
	// << ENDOF dialog 
	#endregion
	
	// disable buy more tokens and close button when spinning, dont mess with the state of these widgets
	private static void SetDuringSpinButtonsState(bool state) { // false to disable, true to enable
		refs.btnBuyTokens.GetComponent<BoxCollider>().enabled = state;
		refs.btnClose.GetComponent<BoxCollider>().enabled = state;
	}
	
	/// <summary>
	/// The guard lets this run while the wheel screen is closed.
	/// </summary>
	public static void RefreshTokenDisplay() {
		if (refs != null) {
			refs.lblSpinTokens.text = "" + gPlayer.data.spinTokens;
		}
	}
}
