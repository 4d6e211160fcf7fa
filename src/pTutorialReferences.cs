/*
 * Holds the tutorial's Inspector-assigned objects and runs two timed sequences. One is the
 * progress popup: it scales in with a sound, starts fading after 3 seconds and hides 2 seconds
 * later. The other is the end-of-tutorial coin reward: coins are added in small steps with
 * effects, and a prize spawns 30 seconds later.
 */
using UnityEngine;
using System.Collections;
 

public class pTutorialReferences : MonoBehaviour {
	public GameObject tapHere;
	public GameObject dialogGroup;
	public GameObject arrow;
	public GameObject bg;
	public GameObject imgWelcome;
	public GameObject imgComplete;
	public GameObject text;
	public GameObject skip;
	public GameObject tutorialSet;
	public GameObject rightEdgeButton;
	public GameObject leftEdgeButton;
	public GameObject inProgress;
	public GameObject skipConfirmBg;
	public GameObject skipConfirmCancel;
	public GameObject skipConfirmOk;
	public GameObject skipConfirmBlocker;
	public GameObject skipBarBase;
	public GameObject skipBarFill;
	public GameObject skipBarShine;
	public GameObject stroke;

	public void ShowProgressNotification() {

		// Returns early while the popup is visible, so repeated calls do not restart the fade
		// timer.
		if (inProgress.activeSelf) {
			return;
		}
		NGUITools.SetActive(inProgress, true);
		inProgress.GetComponent<TweenScale>().Play(true);
		cAudio.PlaySound(cAudio.Sound.tutorialProgress);
		StartCoroutine("FadeNotification");
	}

	/// <summary>
	/// Each step checks the tutorial flag again, so if the tutorial ends during a wait, the fade or
	/// hide is skipped. Resetting both tweens lets the next show play from the start.
	/// </summary>
	IEnumerator FadeNotification()
	{
		yield return new WaitForSeconds(3.0f);

		if (gPlayer.data.inTutorialMode) {
			inProgress.GetComponent<TweenAlpha>().enabled = true;
		}
		yield return new WaitForSeconds(2.0f);

		if (gPlayer.data.inTutorialMode) {
			NGUITools.SetActive(inProgress, false);
			inProgress.GetComponent<TweenAlpha>().Reset();
			inProgress.GetComponent<TweenScale>().Reset();
		}
	}

	public void DoCoinRewardSequence() {
		StartCoroutine("CoinRewardExec");
	}

	IEnumerator CoinRewardExec() {
		// The reward tops coins up to the configured amount, with a floor of 25. For example, a
		// shortfall of 20 becomes 25, which is paid as 8 steps of 3 and then a remainder of 1.
		int rewardCoins = gEconomy.generalSettings.tutorialRewardCoins - gPlayer.data.coins;

		if (rewardCoins <= 25) {
			rewardCoins = 25;
		}

		int chunkSize = 3;
		int chunks = rewardCoins/chunkSize;
		int remainder = rewardCoins - (chunks*chunkSize);

		for (int i=0;i<chunks;i++) {
			PlayCoinsFx(cData.AddCoins(chunkSize));
			yield return new WaitForSeconds(0.1f);		
		}

		// The remainder can be 0, and the effects and sound still play once.
		PlayCoinsFx(cData.AddCoins(remainder));
		yield return new WaitForSeconds(30.0f);
		cSpawner.PrizeSpawn(cTutorial.prefabRefs.prizeTwo[2], false, 0.0f, 0.0f, 0.0f);
	}

	void PlayCoinsFx(int coins) {
		cHud.SetCoinText(coins.ToString());
		cAudio.PlaySound(cAudio.Sound.coinCollect);
		cHud.GlowCoinCounter();
	}
}
