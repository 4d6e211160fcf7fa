/*
 * Fills and slides in the shared lab banner from the permanent UI. ShowNotification picks the
 * started or completed background and shows at most one icon, from the group that matches the
 * upgrade type. It sets the title and level, resets and plays the tween forward, then starts a
 * coroutine on the permanent UI object that plays the tween back after three seconds. A start
 * plays one sound; a completion plays another and fires the tutorial's upgrade-complete trigger.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The banner that slides in when a coin lab research starts or completes, with the slot's icon, a
/// title and the level.
/// </summary>
public static class cLabNotification
{
	private const float kShowSeconds = 3f;

	public static void ShowNotification(cCoinLab.UpgradeType type, int slotIx, int level, bool isStart, bool isInstant)
	{
		pLabNotifications refs = cUI.permanentRefs.uiLabNotification.GetComponent<pLabNotifications>();
		NGUITools.SetActive(refs.gameObject, true);
		NGUITools.SetActiveSelf(refs.bgStarted, isStart);
		NGUITools.SetActiveSelf(refs.bgCompleted, !isStart);

		// The other groups get -1, which matches no index, so all their icons hide; a slotIx past
		// a group's length hides that whole group as well.
		ShowIcon(refs.iconCoins, type == cCoinLab.UpgradeType.coins ? slotIx : -1);
		ShowIcon(refs.iconKarma, type == cCoinLab.UpgradeType.karma ? slotIx : -1);
		ShowIcon(refs.iconSpeical, type == cCoinLab.UpgradeType.special ? slotIx : -1);

		if (isStart) refs.title.text = "开始研究";
		else if (isInstant) refs.title.text = "立即升级完成";
		else refs.title.text = "研究完成";
		refs.level.text = level.ToString();

		refs.tween.Reset();
		refs.tween.Play(true);
		cUI.permanentRefs.StartCoroutine(SlideOut(refs.tween));

		if (isStart)
		{
			cAudio.PlaySound(cAudio.Sound.upgradeStarted);
		}
		else
		{
			cAudio.PlaySound(cAudio.Sound.upgradeComplete);
			cTutorial.TriggerCallback(cTutorial.Trigger.upgradeComplete);
		}
	}

	private static void ShowIcon(GameObject[] icons, int ix)
	{
		for (int i = 0; i < icons.Length; i++)
		{
			NGUITools.SetActiveSelf(icons[i], i == ix);
		}
	}

	private static IEnumerator SlideOut(TweenPosition tween)
	{
		yield return new WaitForSeconds(kShowSeconds);
		tween.Play(false);
	}
}
