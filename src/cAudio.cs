using UnityEngine;

/// <summary>
/// Plays the game's sound effects. Each Sound has a clip of the same name on the pAudioReferences of
/// "AudioReferences", played through that object's AudioSource while sound is on.
/// </summary>
public static class cAudio
{
	public enum Sound
	{
		coinCollect, coinDropLong, coinDropShort, coinRegen, limiterBuzz,
		prizeCollectCheer, bonusSpawn, preDrop, specialAppear, prizeDrop, karmaUp, bonusCoins, xpCoin,
		karmaCoin, dollarCoin, blitzCoin, jokerCoin, portalCoin, cometCoin, cometHorn, megaDozer, slotTing,
		cannonShot, coinShield, applause, aww, fireWork, rewardUp, levelUp, tip, coinBuyComplete,
		tutorialProgress, karmaCollect, magnetBuzz, spinTokenCollect, upgradeStarted, upgradeComplete,
		wheelMega, wheelGrand, zombies,
		cellReveal, islandOpen, questUnlock, tornado, InstantKarmaOpen, InstantKarmaClose, CannonCoinShoot,
		portalSpark, hyperDozer
	}

	private static pAudioReferences refs = null;

	public static void PlaySound(Sound sound)
	{
		if (!gPlayer.data.soundOn) return;
		if (refs == null)
		{
			refs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
		}
		AudioClip clip = (AudioClip)typeof(pAudioReferences).GetField(sound.ToString()).GetValue(refs);
		refs.GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
