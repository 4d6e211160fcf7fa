using UnityEngine;

/// <summary>
/// Holds Inspector-assigned objects for the HUD's many dialogs. These cover prize, recipe, zombie
/// and WeChat notices, level-up, coin and regen info, review, instant karma, purchase, exit,
/// potion, leaderboard and login prompts, and a postcard event. It has no logic; other code shows,
/// hides and fills these objects.
/// </summary>
public class pUIHudDialogReferences : MonoBehaviour {
	public GameObject dlgPrizeGroup;
	public GameObject dlgRecipeCompleteGroup;
	public GameObject recipeCoin;
	public UILabel chipName;
	public GameObject dlgZombieGroup;
	public GameObject dlgWeChatNotAvailable;
	public GameObject dlgWeChatLowVersion;

	/// <summary>
	/// An array, so prize icons can be reached by index rather than by name.
	/// </summary>
	public GameObject[] prizeIcons;

	public GameObject lblBucks;
	public GameObject lblCoins;
	public GameObject lblXP;

	public GameObject[] dlgPrizeRewardDeactivationList;

	public GameObject dlgLevelUpGroup;
	public GameObject dlgLevelUpLbl;
	public GameObject levelUpCount;
	public GameObject levelupImage;
	public GameObject levelupImage2;
	public GameObject levelupButton;

	public GameObject dlgNeedCoinsGroup;
	public GameObject welcomeDialogGroup;
	public GameObject coinsEarnedGroup;
	public GameObject regenLimitExceedsGroup;

	/// <summary>
	/// Labels for earned coins, level, XP and regen. The offline regen time is split into minutes
	/// and seconds labels, and the seconds labels sit under their own group object.
	/// </summary>
	public UILabel earnedCoins;
	public UILabel level;
	public UILabel currentCoins;
	public UILabel xpToNextLevel;
	public UILabel regenLimit;
	public UILabel whilePlayRegenTime;
	public UILabel OfflineRegenMin;
	public UILabel OfflineRegenSec;
	public UILabel OfflineRegenLabel;
	public GameObject SecLabelGrp;

	public GameObject GotoPrizeImage;
	public GameObject prizeDlgCancelButton;
	public GameObject dlgAskForReview;

	public GameObject dialogBlocker;

	/// <summary>
	/// The instant karma dialog has lock and unlock objects for the tornado. It also has cannon,
	/// shield and dozer buttons, a buy button and a count.
	/// </summary>
	public GameObject instantKarmaDialogGroup;
	public GameObject tornadoLockBtn;
	public GameObject tornadoUnLockBtn;
	public UILabel instantKarmaCount;
	public GameObject instantKarmaCannonBtn;
	public GameObject instantKarmaShieldBtn;
	public GameObject instantKarmaDozerBtn;
	public GameObject instantKarmaBuyBtn;
	public GameObject instantKarmaDlgCount;

	/// <summary>
	/// Same field names as the purchase dialog fields in AppstateHelper, without the Google login
	/// text.
	/// </summary>
	public GameObject purchaseDlgGroup;
	public GameObject purchaseTxtError;
	public GameObject purchaseTxtInternet;
	public GameObject purchaseTxtSettings;
	public GameObject spinner;
	public GameObject waiter;
	public GameObject exitGameDlgGroup;
	public GameObject needPotionDlgGroup;

	public GameObject hallOfFameDlgGroup;
	public GameObject leaderboardDlgGroup;
	public GameObject internetAvailableDlgGroup;
	public GameObject gamecenterLogiDlgGroup;
	public GameObject hallOfFameLoginDlgGroup;
	public GameObject needKarmaPotionDlgBlocker;

	//EVENT
	public GameObject postCardDialodGroup;
	/// <summary>
	/// The postcard dialog holds a UITexture, a normal and a special group, a spin token count and
	/// an array of textures.
	/// </summary>
	public UITexture castleSprite;
	public GameObject normalPostCardGrp;
	public GameObject specialPostCardGrp;
	public UILabel postCardSpinTokenCount;
	public Texture[] postCardDlgTextures;

}
