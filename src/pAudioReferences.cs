/*
 * Component that only stores audio assets assigned in the Unity inspector: AudioClip fields for
 * game sounds and two AudioSource fields for background music, one for the main game and one for
 * quest mode. It has no logic of its own; other code reads these fields to play sounds. Unity
 * saves inspector assignments by field name, so renaming a field drops its assigned clip.
 */
using UnityEngine;

public class pAudioReferences : MonoBehaviour {

	public AudioClip coinCollect;
	public AudioClip coinDropLong;
	public AudioClip coinDropShort;
	public AudioClip coinRegen;
	public AudioClip limiterBuzz;

	public AudioClip prizeCollectCheer;
	public AudioClip bonusSpawn;
	public AudioClip preDrop;
	public AudioClip specialAppear;
	public AudioClip prizeDrop;
	public AudioClip karmaUp;
	public AudioClip bonusCoins;
	public AudioClip xpCoin;
	public AudioClip karmaCoin;
	public AudioClip dollarCoin;
	public AudioClip blitzCoin;
	public AudioClip jokerCoin;
	public AudioClip portalCoin;
	public AudioClip cometCoin;
	public AudioClip cometHorn;
	public AudioClip megaDozer;
	public AudioClip quakeStart;
	public AudioClip slotTing;
	public AudioClip cannonShot;
	public AudioClip coinShield;
	public AudioClip applause;
	public AudioClip aww;
	public AudioClip fireWork;
	public AudioClip rewardUp;
	public AudioClip levelUp;
	public AudioClip tip;
	public AudioClip coinBuyComplete;
	public AudioClip tutorialProgress;
	public AudioClip karmaCollect;
	public AudioClip magnetBuzz;
	public AudioClip spinTokenCollect;
	public AudioClip upgradeStarted;
	public AudioClip upgradeComplete;
	public AudioClip wheelMega;
	public AudioClip wheelGrand;
	public AudioClip needCoins;
	public AudioClip zombies;
	public AudioClip rewardSlider;
	/// <summary>
	/// Unlike the clip fields, these hold AudioSource components, which carry their own clip and
	/// playback settings.
	/// </summary>
	public AudioSource BGMusic;
	public AudioSource BGMusicQuest;

	//for Quest
	public AudioClip cellReveal;
	public AudioClip islandOpen;
	public AudioClip questUnlock;
	public AudioClip tornado;
	public AudioClip InstantKarmaOpen;
	public AudioClip InstantKarmaClose;
	public AudioClip CannonCoinShoot;
	public AudioClip portalSpark;
	public AudioClip hyperDozer;
}
