using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds Inspector-assigned objects for the main HUD. These cover the coin and regen counters, XP
/// fill and level, karma fills and power buttons, spin token counters with sale banners, score,
/// bucks, gold bars and karma potions, plus developer buttons.
/// </summary>
public class pUIMainHudReferences : MonoBehaviour {
	public List<GameObject> defaultDeactivationList;
	public UILabel coinText;
	public UILabel regenText;
	public GameObject plateGlow;
	public GameObject counter_Glow;
	/// <summary>
	/// Five numbered limiter objects, with no array.
	/// </summary>
	public GameObject limiter1;
	public GameObject limiter2;
	public GameObject limiter3;
	public GameObject limiter4;
	public GameObject limiter5;
	public GameObject starOff;
	public GameObject plusOne;
	public GameObject plusOneMax;
	public UIFilledSprite xpFill;
	public UILabel levelText;
	/// <summary>
	/// Four numbered karma fill stages, 0 to 3; stage 3 also has its own background.
	/// </summary>
	public GameObject karmaFill0Obj;
	public GameObject karmaFill1Obj;
	public GameObject karmaFill2Obj;
	public GameObject karmaFill3Obj;
	public GameObject karmaFill3BG;
	/// <summary>
	/// Each karma power has an enabled and a disabled object: cannon, mega, tornado, cage and
	/// quake.
	/// </summary>
	public GameObject karmaBtnCannonDisabled;
	public GameObject karmaBtnCannon;
	public GameObject karmaBtnMegaDisabled;
	public GameObject karmaBtnMega;
	public GameObject karmaBtnTornadoDisabled;
	public GameObject karmaBtnTornado;
	public GameObject karmaBtnCageDisabled;
	public GameObject karmaBtnCage;
	public GameObject karmaBtnQuakeDisabled;
	public GameObject karmaBtnQuake;
	/// <summary>
	/// Background sprites exist only for the cannon, mega and cage buttons.
	/// </summary>
	public UISprite karmaBtnCannonBg;
	public UISprite karmaBtnMegaBg;
	public UISprite karmaBtnCageBg;
	public GameObject karmaBg;
	public GameObject karmaNeon;
	public eKarmaBlink karmaBlink;
	/// <summary>
	/// The regular and mega spins each have a token count, a sale banner and a button.
	/// </summary>
	public UILabel spinTokenCount; 
	public UILabel megaSpinTokenCount; 
	public GameObject saleBanner;
	public GameObject megaSaleBanner; 
	public GameObject btnSpin;
	public GameObject btnMegaSpin;
	public UIPanel panel;
	public GameObject overlay;

	/// <summary>
	/// Developer buttons for the spawner and the editor.
	/// </summary>
	public GameObject devBtnSpawner;
	public GameObject devBtnEditor;
	public GameObject tapHere;
	public GameObject ZombieWarning;

	public GameObject upgradeInprogressAnim;

	public UILabel score;
	public GameObject scoreCrown;

	public UILabel bucksCounter;
	public UILabel goldBarCounter;

	public GameObject karmaPotionBtn;
	public UILabel karmaPotionCount;
	public GameObject karmaPotionBtnCount;
}
