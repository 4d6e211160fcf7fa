using UnityEngine;

/// <summary>
/// The counters that pop out on the main HUD when special coins, spin tokens and prizes are banked:
/// each kind's counter adds up what was banked while it shows, above the point where it crossed the
/// collector, and hides after a few seconds. Plain coins show a one, two or three coin icon.
/// </summary>
public static class cBlastOuts
{
	public enum Kind
	{
		coin, bonusCoin, xpCoin, karmaCoin, prizeCoin, premiumCoin, blitzCoin, jokerCoin, portalCoin,
		cometCoin, spinToken, prizeWon
	}

	private const float kShowSeconds = 2f;

	private static pBlastOutReferences refs;
	private static mUIBlastOut[] blastOuts;
	private static GameObject[] counters;
	private static int[] counts;
	private static float[] stamps;

	public static void Initialize()
	{
		pUICommonReferences commonRefs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
		refs = commonRefs.uiMainHudBlastOuts.GetComponent<pBlastOutReferences>();
		GameObject[] containers = { refs.boCoinUpContainer, refs.boBonusCoinContainer, refs.boXPCoinContainer,
			refs.boKarmaCoinContainer, refs.boPrizeCoinContainer, refs.boPremiumCoinContainer, refs.boBlitzCoinContainer,
			refs.boJokerCoinContainer, refs.boPortalCoinContainer, refs.boCometCoinContainer, refs.boSpinTokenContainer,
			refs.boPrizeWonContainer };
		counters = new GameObject[] { null, refs.boBonusCoinCounter, refs.boXPCoinCounter, refs.boKarmaCoinCounter,
			refs.boPrizeCoinCounter, refs.boPremiumCoinCounter, refs.boBlitzCoinCounter, refs.boJokerCoinCounter,
			refs.boPortalCoinCounter, refs.boCometCoinCounter, refs.boSpinTokenCounter, refs.boPrizeWonCounter };
		blastOuts = new mUIBlastOut[containers.Length];
		for (int i = 0; i < containers.Length; i++)
		{
			blastOuts[i] = new mUIBlastOut(containers[i]);
		}
		counts = new int[containers.Length];
		stamps = new float[containers.Length];
		ResetAll();
	}

	/// <summary>
	/// Adds amount to the kind's counter and shows it. percentage is where the thing crossed the
	/// collector, from 1 at one edge to 0 at the other.
	/// </summary>
	public static void Show(Kind kind, int amount, float percentage)
	{
		int k = (int)kind;
		counts[k] += amount;
		stamps[k] = Time.time;
		blastOuts[k].SetAnchorX(percentage - 0.5f);
		blastOuts[k].Show();
		if (kind == Kind.coin)
		{
			NGUITools.SetActiveSelf(refs.boCoin, counts[k] == 1);
			NGUITools.SetActiveSelf(refs.boDoubleCoin, counts[k] == 2);
			NGUITools.SetActiveSelf(refs.boTripeCoin, counts[k] >= 3);
		}
		else
		{
			counters[k].GetComponent<UILabel>().text = "+" + counts[k];
		}
	}

	/// <summary>
	/// Once a second: hides the counters that have shown long enough.
	/// </summary>
	public static void Tick()
	{
		for (int k = 0; k < blastOuts.Length; k++)
		{
			if (blastOuts[k].active && Time.time - stamps[k] > kShowSeconds)
			{
				Hide(k);
			}
		}
	}

	public static void ResetAll()
	{
		for (int k = 0; k < blastOuts.Length; k++)
		{
			Hide(k);
		}
	}

	private static void Hide(int k)
	{
		blastOuts[k].Hide();
		counts[k] = 0;
	}
}
