/*
 * Builds, for a tutorial step id, a new cTutorial.DialogDef that describes that step's dialog: its
 * text and background layout, any arrow or highlight stroke, the triggers that hide it and those
 * that advance the tutorial, which buttons it enables, and any prize or coin to spawn.
 * GetDefinition first resets a common set of fields, then fills one branch per id from 0 to
 * MAX_TUTORIAL_ID. It reads cTutorial's static prefabRefs, refs and hudRefs, so those must be
 * assigned before any call. Positions tied to screen edges or HUD elements are computed from those
 * objects' local positions at the moment of the call. Informational steps close and advance on a
 * fade timeout or a tap, while action steps wait for one specific game or UI event.
 */
using UnityEngine;

public static class cTutorialDefs
{
	
	public static float hudCounterPositionX;
	
	/// <summary>
	/// Equals the highest id that GetDefinition has a branch for, so ids 0 through 29 give 30
	/// steps. Any id outside that range, negative ones included, falls through to the final else.
	/// This is a mutable static: changing it adds or removes no branches.
	/// </summary>
	public static int MAX_TUTORIAL_ID = 29;
	
	/// <summary>
	/// Returns a newly built definition on every call, so the caller owns it and may change it
	/// without affecting later calls. No caching is done: each call reads the current edge-button
	/// and HUD positions again, and the branch for id 18 also writes shared cTutorial state.
	/// </summary>
	public static cTutorial.DialogDef GetDefinition(int id)
	{
		// Fields that neither the common block below nor the chosen branch assign keep whatever
		// DialogDef starts with on construction.
		cTutorial.DialogDef def = new cTutorial.DialogDef();
		
		// Only the spawning steps (ids 1, 5, 10, 15 and 29) read from pr. Ids 1 and 29 index its
		// prize arrays, so each array must hold enough entries for that index.
		pInactiveReferences pr = cTutorial.prefabRefs;

		// Both edge positions are read for every id, the invalid ones included, so refs and both
		// edge buttons must exist before any call. Edge-anchored steps offset from these values.
		// With rightPos 480, rightPos - 320 places the dialog at x 160. With leftPos -480, leftPos
		// + 250 places it at x -230.
		float rightPos = cTutorial.refs.rightEdgeButton.transform.localPosition.x;
		float leftPos = cTutorial.refs.leftEdgeButton.transform.localPosition.x;
		
		// This block resets only the listed fields. Branches that need any of them set them again.
		// Fields outside this list, such as fadeEnabled or nextStepTrigger2, are never reset here
		// and rely on the branch or the construction default.
		def.showWelcome = false;
		// cTutorial.Tick starts the fade countdown again when the dialog is displayed.
		def.fadeCountDownStamp = Time.time;
		def.requestSpawn = false;
		def.showArrow = false;
		def.btnShop = false;
		def.btnPrizes = false;
		def.btnPowerUps = false;
		def.btnSpinSet = false;
		def.btnOptions = false;
		// Steps that set only exitTrigger1 are left with none as their second exit condition.
		def.exitTrigger2 = cTutorial.Trigger.none;
		// Steps that set no dialogPosition of their own keep the origin.
		def.dialogPosition = Vector2.zero;

		// Step 0 is the only one that sets showWelcome. It waits 1 second before showing, then
		// closes and advances on whichever comes first: the 7-second fade or a tap.
		if (id == 0)
		{
			def.text = "国王！让我来带您\n\t\t\t\t\t\t熟悉下游戏吧! ";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, -38f, -7f);
			def.bgSize = new Vector2(320f, 200f);
			def.bgPosition = Vector2.zero;
			def.showWelcome = true;
			
			def.fadeEnabled = true;
			def.fadeTime = 7f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
		} else if (id == 1)
		{
			// The dialog hides as soon as a coin is dropped or the player taps. The step itself
			// advances only on prizeDropped, with prizeDropCount set to 1.
			def.text = "丢几个金币, 试试\n\t\t\t\t\t\t把小狗狗推下去。";
			def.textSize = 31f;
			def.textPosition = new Vector3(5f, 325f, -7f);
			def.bgSize = new Vector2(300f, 120f);
			def.bgPosition = new Vector2(5f, 315f);
			
			// fadeEnabled is not assigned in this branch, so it keeps its construction value,
			// while fadeTime is still set to 12.
			def.fadeTime = 12f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.coinDropped;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.prizeDropped;
			
			def.prizeDropCount = 1;
			
			def.delayBeforeDisplay = 2f;
			// The spawn request uses delayBeforeSpawn, spawnPrefab, spawnPosition and
			// spawnRotation. Prize spawns such as this one leave spawnType at its construction
			// value, whereas the coin spawns set it to 1.
			def.requestSpawn = true;
			def.delayBeforeSpawn = 1f;
			def.spawnPrefab = pr.prizeTwo[2]; // Puppy 03
			def.spawnPosition = new Vector3(-2.37f, 0f, 4.8f);
			def.spawnRotation = new Vector3(0f, -27.93903f, 0f);
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(5f, 230f);
			def.arrowAnimOffset = new Vector2(0f, -15f);
			def.showTapHereOnEntry = true;
			def.requiresAction = true;
			
		} else if (id == 2)
		{
			def.text = "太棒了! \n\t\t\t\t\t\t奖品已经抬进您的藏\n\t\t\t\t\t\t宝屋了，去看看吧！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-10f, 10f, -7f);
			def.bgSize = new Vector2(330f, 140f);
			def.bgPosition = new Vector2(-10f, 0f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// This is an action step: with fading and tap-to-dismiss off, only the prizesTap event
			// closes the dialog and advances. btnPrizes enables that button.
			def.exitTrigger1 = cTutorial.Trigger.prizesTap;
			def.nextStepTrigger1 = cTutorial.Trigger.prizesTap;
			
			def.delayBeforeDisplay = 2f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(171f, 75f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.btnPrizes = true;
			// The dialog sits 320 units in from the right edge button. Ids 4, 6, 9, 17, 23 and 27
			// use the same placement, and id 25 differs only in y (80).
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			def.requiresAction = true;
			
		} else if (id == 3)
		{
			def.text = "点击\n\t\t\t\t\t\t这里卖掉小狗狗。";
			def.textSize = 31f;
			def.textPosition = new Vector3(-35f, -290f, -7f);
			def.bgSize = new Vector2(280f, 110f);
			def.bgPosition = new Vector2(-45f, -295f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			def.exitTrigger1 = cTutorial.Trigger.sellPrizeTapped;
			def.nextStepTrigger1 = cTutorial.Trigger.sellPrizeTapped;
			// The permaSleep trigger matches the exit trigger, so the sell tap both closes this
			// step and sets it to permanent sleep.
			def.permaSleep = true;
			def.permaSleepTrigger = cTutorial.Trigger.sellPrizeTapped;
			
			def.delayBeforeDisplay = 1;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(110f, -230f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			// requiresUI names the screen this step belongs to, here prizeCabinet. Ids 7, 8, 19,
			// 21 and 26 set it likewise.
			def.requiresUI = cUI.UI.prizeCabinet;
			def.btnSellPrize = true;
			def.requiresAction = true;
			
		} else if (id == 4)
		{
			def.text = "做的不错哦，\n\t\t\t\t\t\t在游戏中获取奖品后\n\t\t\t\t\t\t记得来藏宝屋换取奖励！";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, 180f, -7f);
			def.bgSize = new Vector2(360f, 130f);
			def.bgPosition = new Vector2(-10f, 180f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// The step waits for a return to the main scene. Both close buttons are enabled, the
			// power-ups one and the prizes one, while id 9 enables only the power-ups close.
			def.exitTrigger1 = cTutorial.Trigger.enterMainScene;
			def.nextStepTrigger1 = cTutorial.Trigger.enterMainScene;
			
			def.delayBeforeDisplay = 1.5f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(200f, 235f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			
			def.btnClosePowerUps = true;
			def.btnClosePrizes = true;
			def.requiresAction = true;
			
		} else if (id == 5)
		{
			def.text = "国王！魔法钱币拥\n\t\t\t\t\t\t有特殊的魔力，把这个\n\t\t\t\t\t\t推下去试试。";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, -94f, -7f);
			def.bgSize = new Vector2(350f, 140f);
			def.bgPosition = new Vector2(0f, -100f);
			
			def.fadeEnabled = true;
			def.fadeTime = 9f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			// The dialog can fade after 9 seconds or be tapped away, but the step advances only on
			// cometCoinDropped, so the tutorial keeps waiting after the text has gone.
			def.nextStepTrigger1 = cTutorial.Trigger.cometCoinDropped;
			
			def.prizeDropCount = 1;
			
			def.delayBeforeDisplay = 2f;
			// Coin spawns (ids 5, 10 and 15) set spawnType to 1 and spawn from a coin prefab
			// instead of a prize array.
			def.spawnType = 1;
			def.requestSpawn = true;
			def.delayBeforeSpawn = 0f;
			def.spawnPrefab = pr.coinTypeComet;
			def.spawnPosition = new Vector3(-2.82f, -0.45f, 4.67f);
			def.spawnRotation = new Vector3(0f,0f,0f);
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(5f, -200f);
			// The animation offset is zero on both axes, since -0f equals 0f.
			def.arrowAnimOffset = new Vector2(0f, -0f);
			def.showTapHereOnEntry = true;
			def.requiresAction = true;
			
		} else if (id == 6)
		{
			def.text = "天啊烧着啦！\n\t\t\t\t\t\t游戏中有各式各样魔币，\n\t\t\t\t\t\t都可以升级。";
			def.textSize = 31f;
			def.textPosition = new Vector3(-5f, -95f, -7f);
			def.bgSize = new Vector2(350f, 130f);
			def.bgPosition = new Vector2(-15f, -95f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// This step waits 4 seconds before showing, the longest display delay in the table,
			// and then needs a tap on the power-ups button.
			def.exitTrigger1 = cTutorial.Trigger.powerupsTap;
			def.nextStepTrigger1 = cTutorial.Trigger.powerupsTap;
			
			def.delayBeforeDisplay = 4f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(185f, -25f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.btnPowerUps = true;
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			def.requiresAction = true;
			
		} else if (id == 7)
		{
			def.text = "升级魔币，\n\t\t\t\t\t\t城堡，和技能需\n\t\t\t\t\t\t要对应的奖品。";
			def.textSize = 31f;
			def.textPosition = new Vector3(75f, 252f, -7f);
			def.bgSize = new Vector2(260f, 125f);
			def.bgPosition = new Vector2(75f, 260f);
			
			def.fadeEnabled = true;
			def.fadeTime = 7f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 2f;
			
			// This step draws a highlight stroke instead of an arrow, since showArrow stays false
			// from the common reset. The stroke combines a 180-degree x rotation with a negative y
			// scale.
			def.showStroke = true;
			def.strokeRotation = new Vector3(180f, 0f, 0f);
			def.strokePosition = new Vector3(95f, 78f, 0f);
			def.strokeScale = new Vector3(405f, -200f, 1f);
			
			def.requiresUI = cUI.UI.coinLab;
			
		} else if (id == 8)
		{
			def.text = "或者使用钞票立\n\t\t\t\t\t\t即升级，试试看呢。";
			def.textSize = 31f;
			def.textPosition = new Vector3(158f, 152f, -7f);
			def.bgSize = new Vector2(300f, 100f);
			def.bgPosition = new Vector2(150f, 150f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// The dialog closes, and sleeps for good, on the instant-upgrade tap, but the step
			// advances only on upgradeComplete. The gap between the tap and the finished upgrade
			// shows no text.
			def.exitTrigger1 = cTutorial.Trigger.instantUpgradeTapped;
			def.nextStepTrigger1 = cTutorial.Trigger.upgradeComplete;
			def.permaSleep = true;
			def.permaSleepTrigger = cTutorial.Trigger.instantUpgradeTapped;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(164f, 57f);
			def.arrowAnimOffset = new Vector2(0f, -20f);
			
			def.requiresUI = cUI.UI.coinLab;
			def.btnInstantUpgrade = true;
			def.requiresAction = true;
			
		} else if (id == 9)
		{
			// Empty text and zero background size leave an arrow-only step. Ids 23 and 27 use the
			// same layout and the same arrow at (190, 235) rotated 120.
			def.text = string.Empty;
			def.textSize = 0f;
			def.textPosition = new Vector3(-0.1f, 0.19f, -7f);
			def.bgSize = new Vector2(0f, 0f);
			def.bgPosition = new Vector2(-0.1f, 0.19f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			def.exitTrigger1 = cTutorial.Trigger.enterMainScene;
			def.nextStepTrigger1 = cTutorial.Trigger.enterMainScene;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(190f, 235f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			
			def.btnClosePowerUps = true;
			def.requiresAction = true;
			
		} else if (id == 10)
		{
			Debug.Log ("Enetr 10 Id");
			// Same comet-coin spawn and position as id 5, but it shows at once and advances on
			// secondCometCoinDropped instead of cometCoinDropped.
			def.text = "推下它，试试升\n\t\t\t\t\t\t级后的威力吧！";
			def.textSize = 31f;
			def.textPosition = new Vector3(3f, -107f, -7f);
			def.bgSize = new Vector2(250f, 110f);
			def.bgPosition = new Vector2(0f, -110f);
			
			def.fadeEnabled = true;
			def.fadeTime = 8f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.secondCometCoinDropped;
			def.prizeDropCount = 1;
			
			def.delayBeforeDisplay = 0f;
			def.spawnType = 1;
			def.requestSpawn = true;
			def.delayBeforeSpawn = 0f;
			def.spawnPrefab = pr.coinTypeComet;
			def.spawnPosition = new Vector3(-2.82f, -0.45f, 4.67f);
			def.spawnRotation = new Vector3(0f,0f,0f);
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(5f, -200f);
			def.arrowAnimOffset = new Vector2(0f, -0f);
			def.showTapHereOnEntry = true;
			def.requiresAction = true;
			
		} else if (id == 11)
		{
			def.text = "升级后的流星币\n\t\t\t\t\t\t威力小有加强呢！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-88f, 265f, -7f);
			def.bgSize = new Vector2(260f, 100f);
			def.bgPosition = new Vector2(-95f, 265f);
			
			def.fadeEnabled = true;
			def.fadeTime = 13f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 3f;
			
			// This uses the left-edge placement: 250 units in from the left edge button at y -120,
			// as ids 12, 14, 18, 20 and 22 do.
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 12)
		{
			def.text = "大洋可是好东西哦，它会\n\t\t\t\t\t\t随机出现！一次推下4个\n\t\t\t\t\t\t金币也会出现1个大洋！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-75f, 85f, -7f);
			def.bgSize = new Vector2(370f, 150f);
			def.bgPosition = new Vector2(-75f, 85f);
			
			def.fadeEnabled = true;
			def.fadeTime = 10f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
			def.showStroke = true;
			def.strokeRotation = new Vector3(0f, 0f, 270f);
			// The stroke x follows the karma background's current local x, 85 units to its left.
			// If karmaBg sits at x -300, the stroke is placed at -385. hudRefs and karmaBg must
			// therefore be set when this id is requested.
			def.strokePosition = new Vector3(cTutorial.hudRefs.karmaBg.transform.localPosition.x - 85f, 80f, 0f);
			def.strokeScale = new Vector3(200f, 85f, 1f);
			
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 13)
		{
			def.text = "技能条满了，\n\t\t\t\t\t\t点击使用技能！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-35f, 10f, -7f);
			def.bgSize = new Vector2(260f, 100f);
			def.bgPosition = new Vector2(-45f, 8f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			def.exitTrigger1 = cTutorial.Trigger.karmaTapped;
			def.nextStepTrigger1 = cTutorial.Trigger.karmaTapped;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			// Rotation -120 and offset x -14 mirror the 120 / +14 arrow used on right-side steps,
			// so this arrow points and moves the other way.
			def.arrowRotation = -120f;
			def.arrowPosition = new Vector2(-190f, 70f);
			def.arrowAnimOffset = new Vector2(-14f, 8f);
			
			def.dialogPosition = new Vector2(leftPos + 200f, -40f);
			
			// allowKarma is set only in this step, which closes and advances on karmaTapped.
			def.allowKarma = true;
			def.requiresAction = true;
			
		} else if (id == 14)
		{
			def.text = "好棒！不断升级您\n\t\t\t\t\t\t的魔币，技能，和属性，\n\t\t\t\t\t\t才能变的更强大！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-80f, 245f, -7f);
			def.bgSize = new Vector2(360f, 130f);
			def.bgPosition = new Vector2(-90f, 245f);
			
			def.fadeEnabled = true;
			def.fadeTime = 7f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 3f;
			
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 15)
		{
			def.text = "推下这个魔币可以获\n\t\t\t\t\t\t得大洋。一次性推下4个\n\t\t\t\t\t\t金币也会出现大洋。";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, 25f, -7f);
			def.bgSize = new Vector2(360f, 150f);
			def.bgPosition = new Vector2(0f, 20f);
			
			def.fadeEnabled = true;
			def.fadeTime = 12f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			// Unlike ids 5 and 10, the step advances on the 12-second fade or a tap, not on a
			// drop. It spawns the bonus coin nearer the front (z 2.88) and shows no tap-here hint.
			def.prizeDropCount = 1;
			
			def.delayBeforeDisplay = 1f;
			def.spawnType = 1;
			def.requestSpawn = true;
			def.delayBeforeSpawn = 1f;
			def.spawnPrefab = pr.coinTypeBonus;
			def.spawnPosition = new Vector3(-2.82f, -0.8f, 2.88f);
			def.spawnRotation = new Vector3(0f,0f,0f);
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(0f, -80f);
			def.arrowAnimOffset = new Vector2(0f, -0f);
			def.showTapHereOnEntry = false;
			def.requiresAction = true;
			
		} else if (id == 16)
		{
			def.text = "这是当前\n\t\t\t\t\t\t的大洋数量。";
			def.textSize = 31f;
			def.textPosition = new Vector3(8f, 275f, -7f);
			def.bgSize = new Vector2(220f, 90f);
			def.bgPosition = new Vector2(0f, 270f);
			
			def.fadeEnabled = true;
			def.fadeTime = 7f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.prizeDropCount = 1;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = false;
			def.showStroke = true;
			def.strokeRotation = new Vector3(0f, 0f, 0f);
			def.strokePosition = new Vector3(-230f, 280f, 0f);
			def.strokeScale = new Vector3(150f, 60f, 1f);
			def.showTapHereOnEntry = false;
			def.requiresAction = true;
			// startStrokeBlink is set here and again in id 27. Id 18 turns blinking off both on
			// its definition and in shared state.
			def.startStrokeBlink = true;
			
		} else if (id == 17)
		{
			def.text = "咱们去看下任务，\n\t\t\t\t\t\t顺便把大洋花掉。";
			def.textSize = 31f;
			def.textPosition = new Vector3(15f, 125f, -7f);
			def.bgSize = new Vector2(280f, 100f);
			def.bgPosition = new Vector2(5f, 120f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			def.exitTrigger1 = cTutorial.Trigger.questTap;
			def.nextStepTrigger1 = cTutorial.Trigger.questTap;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(171f, 185f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.btnQuest = true;
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			def.requiresAction = true;
			
		} else if (id == 18)
		{
			def.text = "每个岛屿都隐藏着一个\n\t\t\t\t\t\t传说中的超级技能！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-80f, 370f, -7f);
			def.bgSize = new Vector2(350f, 100f);
			def.bgPosition = new Vector2(-80f, 370f);
			
			def.fadeEnabled = true;
			def.fadeTime = 10f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
			def.startStrokeBlink = false;
			// This writes cTutorial's static state at the time the definition is built, not when
			// it is displayed. Calling GetDefinition(18) just to inspect it still switches stroke
			// blinking off.
			cTutorial.strokeBlinkMode = false;
			def.showStroke = true;
			def.strokeRotation = new Vector3(0f, 0f, 0f);
			def.strokePosition = new Vector3(-180f, 150f, 0f);
			def.strokeScale = new Vector3(290f, 225f, 1f);
			
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 19)
		{
			def.text = "点击这个岛屿。";
			def.textSize = 31f;
			def.textPosition = new Vector3(-105f, 220f, -7f);
			def.bgSize = new Vector2(230f, 60f);
			def.bgPosition = new Vector2(-115f, 220f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// Tapping the quest island closes the step, advances it and puts it to permanent
			// sleep. btnQuestIsland enables that target while the quest screen is open.
			def.exitTrigger1 = cTutorial.Trigger.questIslandTap;
			def.nextStepTrigger1 = cTutorial.Trigger.questIslandTap;
			def.permaSleep = true;
			def.permaSleepTrigger = cTutorial.Trigger.questIslandTap;
			
			def.delayBeforeDisplay = 0;
			
			def.showArrow = true;
			def.arrowRotation = 0f;
			def.arrowPosition = new Vector2(-110f, 155f);
			def.arrowAnimOffset = new Vector2(0f, -20f);
			
			def.requiresUI = cUI.UI.quest;
			def.btnQuestIsland = true;
			def.requiresAction = true;
			
		} else if (id == 20)
		{
			def.text = "完成该岛屿的所有任务\n\t\t\t\t\t\t方块就能解锁超级技能了！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-80f, 185f, -7f);
			def.bgSize = new Vector2(390f, 100f);
			def.bgPosition = new Vector2(-88f, 185f);
			
			def.fadeEnabled = true;
			def.fadeTime = 10f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
			def.showStroke = true;
			def.strokeRotation = new Vector3(0f, 0f, 0f);
			def.strokePosition = new Vector3(-95f, 345f, 0f);
			def.strokeScale = new Vector3(165f, 170f, 1f);
			
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 21)
		{
			def.text = "我们有足够的大洋可\n\t\t\t\t\t\t以解索这个任务方块了，\n\t\t\t\t\t\t点击它！";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, 30f, -7f);
			def.bgSize = new Vector2(360f, 130f);
			def.bgPosition = new Vector2(-5f, 35f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// Same closing pattern as id 19, keyed on the quest cell tap instead. btnQuestcell
			// enables the cell.
			def.exitTrigger1 = cTutorial.Trigger.questCellTap;
			def.nextStepTrigger1 = cTutorial.Trigger.questCellTap;
			def.permaSleep = true;
			def.permaSleepTrigger = cTutorial.Trigger.questCellTap;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 180f;
			def.arrowPosition = new Vector2(-10f, 155f);
			def.arrowAnimOffset = new Vector2(0f, -20f);
			
			def.requiresUI = cUI.UI.quest;
			def.btnQuestcell = true;
			def.requiresAction = true;
			
		} else if (id == 22)
		{
			def.text = "超棒！离解锁超\n\t\t\t\t\t\t级能又近了一步！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-93f, 197f, -7f);
			def.bgSize = new Vector2(280f, 90f);
			def.bgPosition = new Vector2(-97f, 195f);
			
			def.fadeEnabled = true;
			def.fadeTime = 7f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
			def.dialogPosition = new Vector2(leftPos + 250f, -120f);
			
		} else if (id == 23)
		{
			def.text = string.Empty;
			def.textSize = 0f;
			def.textPosition = new Vector3(-0.1f, 0.19f, -7f);
			def.bgSize = new Vector2(0f, 0f);
			def.bgPosition = new Vector2(-0.1f, 0.19f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// An arrow-only step that waits for the quest card to close. btnQuestCardClose enables
			// the close control.
			def.exitTrigger1 = cTutorial.Trigger.questCardClose;
			def.nextStepTrigger1 = cTutorial.Trigger.questCardClose;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(190f, 235f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			
			def.btnQuestCardClose = true;
			def.requiresAction = true;
			
		} else if (id == 24)
		{
			def.text = "点击城堡回到游戏。";
			def.textSize = 31f;
			def.textPosition = new Vector3(5f, -60f, -7f);
			def.bgSize = new Vector2(300f, 70f);
			def.bgPosition = new Vector2(-5f, -62f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// This dialog uses a fixed position (0, 180) instead of an edge-relative one, and
			// waits on questClose with its close button enabled.
			def.exitTrigger1 = cTutorial.Trigger.questClose;
			def.nextStepTrigger1 = cTutorial.Trigger.questClose;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 180f;
			def.arrowPosition = new Vector2(0f, 30f);
			def.arrowAnimOffset = new Vector2(0f, -20f);
			
			def.dialogPosition = new Vector2(0f, 180f);
			
			def.btnQuestClose = true;
			def.requiresAction = true;
			
		} else if (id == 25)
		{
			Debug.Log ("Enetr 25 Id");
			def.text = "国王，幸运之神送了您\n\t\t\t\t\t\t一张奖卷，去看看吧！";
			def.textSize = 31f;
			def.textPosition = new Vector3(-5f, -108f, -7f);
			def.bgSize = new Vector2(350f, 110f);
			def.bgPosition = new Vector2(-5f, -110f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// The spin-set button must be tapped. The dialog is placed 100 units lower than the
			// other right-edge dialogs.
			def.exitTrigger1 = cTutorial.Trigger.spinTapped;
			def.nextStepTrigger1 = cTutorial.Trigger.spinTapped;
			
			def.delayBeforeDisplay = 1f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(190f, -40f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			def.dialogPosition = new Vector2(rightPos - 320f, 80f);
			
			def.btnSpinSet = true;
			def.requiresAction = true;
			
		} else if (id == 26)
		{
			Debug.Log ("Enetr 26 Id");
			def.text = "点击\n\t\t\t\t\t\t“开转”按钮！";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, 10f, -7f);
			def.bgSize = new Vector2(230f, 90f);
			def.bgPosition = new Vector2(0f, 10f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			// Starting the spin closes the dialog and sets permanent sleep, but the step advances
			// only on wheelRewardOk, after the wheel's reward is confirmed.
			def.exitTrigger1 = cTutorial.Trigger.spinStarted;
			def.nextStepTrigger1 = cTutorial.Trigger.wheelRewardOk;
			def.permaSleep = true;
			def.permaSleepTrigger = cTutorial.Trigger.spinStarted;
			
			def.delayBeforeDisplay = 1f;
			
			def.showArrow = true;
			def.arrowPosition = new Vector2(0f, -70f);
			def.arrowAnimOffset = new Vector2(0f, -20f);
			
			def.requiresUI = cUI.UI.grandWheel;
			def.dialogPosition = new Vector2(0f, 80f);
			def.requiresAction = true;
			
			def.btnSpin = true;
			
		} else if (id == 27)
		{
			def.text = string.Empty;
			def.textSize = 0f;
			def.textPosition = new Vector3(-0.1f, 0.19f, -7f);
			def.bgSize = new Vector2(0f, 0f);
			def.bgPosition = new Vector2(-0.1f, 0.19f);
			
			def.fadeEnabled = false;
			def.disableOnTap = false;
			def.exitTrigger1 = cTutorial.Trigger.enterMainScene;
			def.nextStepTrigger1 = cTutorial.Trigger.enterMainScene;
			
			def.delayBeforeDisplay = 0f;
			
			def.showArrow = true;
			def.arrowRotation = 120f;
			def.arrowPosition = new Vector2(190f, 235f);
			def.arrowAnimOffset = new Vector2(14f, 8f);
			
			// An arrow-only step on the spin screen's close button, waiting for the return to the
			// main scene. It also starts stroke blinking.
			def.btnCloseSpin = true;
			def.dialogPosition = new Vector2(rightPos - 320f, 180f);
			def.requiresAction = true;
			def.startStrokeBlink = true;
			
		} else if (id == 28)
		{
			def.text = "国王您太棒了！\n\t\t\t\t\t\t记得长去商店看看，\n\t\t\t\t\t\t有好多免费东西拿哦！";
			// Text size 26 is the only size here other than 31 and the 0 used by the empty steps.
			def.textSize = 26f;
			def.textPosition = new Vector3(-80f, 60f, -7f);
			def.bgSize = new Vector2(280, 120f);
			def.bgPosition = new Vector2(-85f, 60f);
			
			def.fadeEnabled = true;
			def.fadeTime = 10f;
			def.disableOnTap = true;
			def.exitTrigger1 = cTutorial.Trigger.fade;
			def.exitTrigger2 = cTutorial.Trigger.tap;
			def.nextStepTrigger1 = cTutorial.Trigger.fade;
			def.nextStepTrigger2 = cTutorial.Trigger.tap;
			
			def.delayBeforeDisplay = 1f;
			
			def.showStroke = true;
			def.strokeRotation = new Vector3(0f, 0f, 0f);
			// The stroke x is taken from the HUD counter glow's local x plus 35. A glow at x 200
			// gives a stroke at 235, so hudRefs.counter_Glow must exist for this id.
			def.strokePosition = new Vector3(cTutorial.hudRefs.counter_Glow.transform.localPosition.x + 35f, 108f, 0f);
			def.strokeScale = new Vector3(150f, 150f, 1f);
			
			def.dialogPosition = new Vector2(leftPos + 260f, 300f);
			
		} else if (id == 29)
		{
			def.text = "教程完成！\n\t\t\t\t\t\t送您一袋金币，\n\t\t\t\t\t\t一辆汽车！开始梦\n\t\t\t\t\t\t幻般的游戏旅途吧！";
			def.textSize = 31f;
			def.textPosition = new Vector3(0f, 55f, -7f);
			def.bgSize = new Vector2(340f, 250f);
			def.bgPosition = new Vector2(-10f, 85f);
			
			def.fadeEnabled = true;
			def.fadeTime = 14f;
			def.disableOnTap = true;
			// The same fade-or-tap pair as the informational steps, listed with tap first. The
			// 14-second fade is the longest in the table.
			def.exitTrigger1 = cTutorial.Trigger.tap;
			def.exitTrigger2 = cTutorial.Trigger.fade;
			def.nextStepTrigger1 = cTutorial.Trigger.tap;
			def.nextStepTrigger2 = cTutorial.Trigger.fade;
			
			def.requestSpawn = true;
			def.delayBeforeDisplay = 2f;
			def.delayBeforeSpawn = 1f;
			def.spawnPrefab = pr.prizeEight[0]; // Sports Car
			def.spawnPosition = new Vector3(-2.6f, -0.37f, 5.7f);
			def.spawnRotation = new Vector3(0f, -30f, 0f);
			
			// completionCoins and showComplete are set only in this final step, along with a prize
			// spawn from pr.prizeEight[0].
			def.completionCoins = true;
			
			def.showComplete = true;
			
		} else
		{
			// Unknown ids get only a log message. The method still returns the definition with
			// just the common fields reset, and no text, layout or triggers of its own.
			Debug.Log("Invalid definition ID!");
		}

		// Callers always receive a non-null definition, even for an id outside 0 to
		// MAX_TUTORIAL_ID.
		return def;
	}
	
	
}
