/// <summary>
/// Defines the game's shared fixed values: numeric ids for coin types, power-ups, upgrades, prizes,
/// rewards, products and slots, plus sizes, display text, object tags, prefab names and store
/// product ids. Most families are 1-based integer runs; the colour and achievement families start
/// at 0. Other types use these values directly, for example the coin-type ids in
/// mMultiSpawnSpecial.GetPrefab and the sizes of mPlayer's upgrade arrays. The const members are
/// inlined into the code that reads them when it compiles, so a changed value only takes effect in
/// code built after the change.
/// </summary>
public static class gConstants
{
    /// <summary>
    /// The coin and special upgrade sizes set the lengths of mPlayer.coinUpgrades and
    /// mPlayer.specialUpgrades, so changing either value resizes those arrays for every new player
    /// object.
    /// </summary>
    public const int kSizeMaxLevel          = 300;
    public const int kSizeCoinUpgrades      = 10;
    public const int kSizeKarmaUpgrades     = 5;
    public const int kSizeSpecialUpgrades   = 4;

    /// <summary>
    /// The coin-type ids run 1 to 11. mMultiSpawnSpecial.GetPrefab gives ids 1 to 10 a prefab each,
    /// and any other value, 11 included, falls through to the joker prefab.
    /// </summary>
    public const int kCoinTypeBasic     = 1;
    public const int kCoinTypeBonus     = 2;
    public const int kCoinTypeXP        = 3;
    public const int kCoinTypeMagnet    = 4;
    public const int kCoinTypeKarma     = 5;
    public const int kCoinTypeBlitz     = 6;
    public const int kCoinTypeComet     = 7;
    public const int kCoinTypeSidePortal= 8;
    public const int kCoinTypePrize     = 9;
    public const int kCoinTypePremium   = 10;
    public const int kCoinTypeJoker     = 11;

    /// <summary>
    /// The power-up ids run 1 to 5. gSimulation reuses the same numbers as shieldId through
    /// TornadoId, so the value 1 is CoinCage here but the shield there.
    /// </summary>
    public const int kPowerUpCoinCage   = 1;
    public const int kPowerUpCoinQuake  = 2;
    public const int kPowerUpMegaDozer  = 3;
    public const int kPowerUpCoinCannon = 4;
    public const int kPowerUpTornado    = 5;

    /// <summary>
    /// The general upgrade ids 1 to 4 line up in order with mPlayer's levelCoinRegenTime,
    /// levelCoinRegenTotal, levelPrizeLuck and levelSpecialCoinLuck fields.
    /// </summary>
    public const int kUpgradeGeneralCoinRegenTime   = 1;
    public const int kUpgradeGeneralCoinRegenTotal  = 2;
    public const int kUpgradeGeneralPrizeLuck       = 3;
    public const int kUpgradeGeneralSpecialCoinLuck = 4;

    /// <summary>
    /// The prize ids run 1 to 10. mMultiSpawnPrize.loadPrefabs matches the same literal values to
    /// prizeOne through prizeTen and skips any id outside that range.
    /// </summary>
    public const int kPrize1 = 1;
    public const int kPrize2 = 2;
    public const int kPrize3 = 3;
    public const int kPrize4 = 4;
    public const int kPrize5 = 5;
    public const int kPrize6 = 6;
    public const int kPrize7 = 7;
    public const int kPrize8 = 8;
    public const int kPrize9 = 9;
    public const int kPrize10= 10;

    /// <summary>
    /// These zero-based indices cover 0 to 2. That is the same range as the random index drawn in
    /// mMultiSpawnPrize.loadPrefabs and the three-slot prize arrays in mPlayer, and there are three
    /// pfPrize name sets, a, b and c.
    /// </summary>
    public const int kColorA = 0;
    public const int kColorB = 1;
    public const int kColorC = 2;

    /// <summary>
    /// There is one name for each prize id 1 to 10, paired by the digit in the constant name.
    /// </summary>
    public const string kPrize1Name = "Candy";
    public const string kPrize2Name = "Puppy";
    public const string kPrize3Name = "Boom Box";
    public const string kPrize4Name = "Box Of Chocolates";
    public const string kPrize5Name = "Penguin";
    public const string kPrize6Name = "Clock";
    public const string kPrize7Name = "Panda";
    public const string kPrize8Name = "Car";
    public const string kPrize9Name = "Monkey";
    public const string kPrize10Name= "Jester";

    /// <summary>
    /// The three status values 0, 1 and 2 are distinct states, while kMaxAchievements counts the
    /// achievement indices declared below.
    /// </summary>
    public const int kMaxAchievements           = 5;
    public const int kAchievementLocked         = 0;
    public const int kAchievementUnLocked       = 1;
    public const int kAchievementProcessed      = 2;

    /// <summary>
    /// These five zero-based indices, 0 to 4, fill exactly kMaxAchievements (5) entries, so an
    /// array of that length holds one slot for each.
    /// </summary>
    public const int kCoinThrone           = 0;
    public const int kPrizeNoble            = 1;
    public const int kReignOfFire           = 2;
    public const int kCoinTraveller         = 3;
    public const int kCoinHero              = 4;

    public const int kBonusCoinCell     = 1;
    public const int kBucksCell         = 2;
    public const int kPrizeCell         = 3;

    /// <summary>
    /// The integer literal 2 converts implicitly to the float 2.0f.
    /// </summary>
    public const float kShieldRumbleQuakeLevel = 2;

    /// <summary>
    /// A shared pair of title strings, one for the locked state and one for the unlocked state.
    /// </summary>
    public const string kLockedTitle   = "注：";
    public const string kUnlockedTitle = "国王万岁！";

    /// <summary>
    /// Each power-up below has a locked and an unlocked description. The unlocked texts put a
    /// newline followed by a run of tab characters before their second sentence, so that sentence
    /// starts on a new, indented line wherever tabs are honoured.
    /// </summary>
    public const string kCannonLockedDescription    = "瞄准，预备，发射！好多钱啊！";
    public const string kCannonUnlockedDescription  = "法克大炮已升级为超级法克大炮！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t除了发射炮弹以外还可以发射金币！";

    public const string kShieldLockedDescription    = "推金币照样可以体验速度与激情！";
    public const string kShieldUnlockedDescription  = "盾型墙已升级为超级盾型墙！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t在盾型墙启动时，推币的速度将提升！";
 
    public const string kDozerLockedDescription     = "传送墙，我的金币都被传送到哪儿去了呢？";
    public const string kDozerUnlockedDescription   = "超级推已升级为无敌超级推！\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t释放技能时两边将出现传送门！";

    public const string kTornadoLockedDescription   = "国王！做个风一样的男人（女人）！";
    public const string kTornadoUnlockedDescription = "国王！获得了超级旋风技能，快去试试吧！";

    /// <summary>
    /// These are store product identifier strings. The first fourteen share one dotted prefix; the
    /// four d20/d40 potion ids below them are bare names without it.
    /// </summary>
    public const string kPidCoins_v100			= "com.ObraTia.Coins_100";
    public const string kPidCoins_v300			= "com.ObraTia.Coins_300";
    public const string kPidCoins_v650			= "com.ObraTia.Coins_650";
    public const string kPidCoins_v1500			= "com.ObraTia.Coins_1500";
    public const string kPidPartyBucks_v10		= "com.ObraTia.Bucks_10";
    public const string kPidPartyBucks_v30		= "com.ObraTia.Bucks_30";
    public const string kPidPartyBucks_v65		= "com.ObraTia.Bucks_65";
    public const string kPidPartyBucks_v150		= "com.ObraTia.Bucks_150";
    public const string kPidBronzeKey 			= "com.ObraTia.BronzeKey";
    public const string kPidSilverKey 			= "com.ObraTia.SilverKey";
    public const string kPidGoldKey 			= "com.ObraTia.GoldenKey";
    public const string kPidPotions_d0_v1 		= "com.ObraTia.MagicPotion_1";
    public const string kPidPotions_d0_v6 		= "com.ObraTia.MagicPotion_6";
    public const string kPidPotions_d0_v20 		= "com.ObraTia.MagicPotion_20";
    public const string kPidPotions_d20_v6		= "kPotions_d20_v6";
    public const string kPidPotions_d20_v20		= "kPotions_d20_v20";
    public const string kPidPotions_d40_v6		= "kPotions_d40_v6";
    public const string kPidPotions_d40_v20		= "kPotions_d40_v20";

    /// <summary>
    /// These are static fields, not const, so they can be reassigned at run time, and readers see
    /// the current value instead of a compiled-in copy.
    /// </summary>
    public static int kBronzeKey = 1;
    public static int kSilverKey = 2;
    public static int kGoldenKey = 3;

    /// <summary>
    /// The reward type ids run 1 to 16 with no gaps.
    /// </summary>
    public const int kRewardBigCoin 	= 1;
    public const int kRewardMegaCoin 	= 2;
    public const int kRewardGrandCoin 	= 3;
    public const int kRewardBigDollar 	= 4;
    public const int kRewardMegaDollar 	= 5;
    public const int kRewardGrandDollar = 6;
    public const int kRewardBigTicket 	= 7;
    public const int kRewardMegaTicket 	= 8;
    public const int kRewardUberTicket 	= 9;
    public const int kRewardBigSpin 	= 10;
    public const int kRewardMegaSpin 	= 11;
    public const int kRewardUberSpin 	= 12;
    public const int kRewardKiip        = 13;
    public const int kRewardCoin        = 14;
    public const int kRewardDollar      = 15;
    public const int kRewardPrize       = 16;

    /// <summary>
    /// The product type ids run 1 to 4.
    /// </summary>
    public const int kProdTypeCoins 	    = 1;
    public const int kProdTypeDollars 	    = 2;
    public const int kProdTypeRewardTickets = 3;
    public const int kProdTypeSpinTokens    = 4;

    /// <summary>
    /// The slot numbers are 1-based, and each value equals its suffix, from 1 to 11.
    /// </summary>
    public const int kSlot1 = 1;
    public const int kSlot2 = 2;
    public const int kSlot3 = 3;
    public const int kSlot4 = 4;
    public const int kSlot5 = 5;
    public const int kSlot6 = 6;
    public const int kSlot7 = 7;
    public const int kSlot8 = 8;
    public const int kSlot9 = 9;
    public const int kSlot10    = 10; 
    public const int kSlot11    = 11;

    /// <summary>
    /// Unity compares tags case-sensitively and only accepts tags defined in the project. Each
    /// string must match that definition exactly, including the capitalised "PostCard".
    /// </summary>
    public const string kTagSmallCoin       = "smallCoin";
    public const string kTagDropZone        = "dropZone";
    public const string kTagDropZonePlate   = "dropZonePlate";
    public const string kTagPrize           = "prize";
    public const string kTagBonusCoin       = "bonusCoin";
    public const string kTagPremiumCoin     = "premiumCoin";
    public const string kTagXPCoin          = "xpCoin";
    public const string kTagKarmaCoin       = "karmaCoin";
    public const string kTagPrizeCoin       = "prizeCoin";
    public const string kTagBlitzCoin       = "blitzCoin";
    public const string kTagJokerCoin       = "jokerCoin";
    public const string kTagPortalCoin      = "portalCoin";
    public const string kTagCometCoin       = "cometCoin";
    public const string kTagSpinToken       = "spinToken";
    public const string kTagBurntCoin       = "burntCoin";
    public const string kTagMagnetCoin 		= "magnetCoin";
    public const string kTagPostCard       	= "PostCard";
 	
 	/// <summary>
 	/// The limiter modes are 1 to 3. gSimulation.limiterMode starts at 0, which is none of them,
 	/// until code assigns one.
 	/// </summary>
 	public const int kLimiterModeIdle 		= 1;
 	public const int kLimiterModeWaiting	= 2;
 	public const int kLimiterModeFilling	= 3;

    /// <summary>
    /// These are name strings per coin type. Some differ from their constant names (the joker type
    /// uses "Jester", the side portal "Portal"), and Burnt and SpinToken have no matching kCoinType
    /// id.
    /// </summary>
    public const string pfCoinTypeBasic      = "Basic";
    public const string pfCoinTypeBonus      = "Bonus";
    public const string pfCoinTypeXP         = "XP";
    public const string pfCoinTypeMagnet     = "Magnet";
    public const string pfCoinTypeKarma      = "Karma";
    public const string pfCoinTypeBlitz      = "Blitz";
    public const string pfCoinTypeComet      = "Comet";
    public const string pfCoinTypeSidePortal = "Portal";
    public const string pfCoinTypePrize      = "Prize";
    public const string pfCoinTypePremium    = "Premium";
    public const string pfCoinTypeJoker      = "Jester";
    public const string pfCoinTypeBurnt      = "Burnt";
    public const string pfSpinToken          = "SpinToken";

    /// <summary>
    /// Prize prefab names follow "&lt;id&gt;_&lt;name&gt;_&lt;variant&gt;". Variants a, b and c
    /// give three names for each prize id from 1 to 10.
    /// </summary>
    public const string pfPrize1a           = "1_candy_a";
    public const string pfPrize2a           = "2_puppy_a";
    public const string pfPrize3a           = "3_boomBox_a";
    public const string pfPrize4a           = "4_chocolates_a";
    public const string pfPrize5a           = "5_penguin_a";
    public const string pfPrize6a           = "6_clock_a";
    public const string pfPrize7a           = "7_panda_a";
    public const string pfPrize8a           = "8_car_a";
    public const string pfPrize9a           = "9_monkey_a";
    public const string pfPrize10a          = "10_jester_a";

    public const string pfPrize1b           = "1_candy_b";
    public const string pfPrize2b           = "2_puppy_b";
    public const string pfPrize3b           = "3_boomBox_b";
    public const string pfPrize4b           = "4_chocolates_b";
    public const string pfPrize5b           = "5_penguin_b";
    public const string pfPrize6b           = "6_clock_b";
    public const string pfPrize7b           = "7_panda_b";
    public const string pfPrize8b           = "8_car_b";
    public const string pfPrize9b           = "9_monkey_b";
    public const string pfPrize10b          = "10_jester_b";

    public const string pfPrize1c           = "1_candy_c";
    public const string pfPrize2c           = "2_puppy_c";
    public const string pfPrize3c           = "3_boomBox_c";
    public const string pfPrize4c           = "4_chocolates_c";
    public const string pfPrize5c           = "5_penguin_c";
    public const string pfPrize6c           = "6_clock_c";
    public const string pfPrize7c           = "7_panda_c";
    public const string pfPrize8c           = "8_car_c";
    public const string pfPrize9c           = "9_monkey_c";
    public const string pfPrize10c          = "10_jester_c";

    /// <summary>
    /// A single prefab name, with no a/b/c variants.
    /// </summary>
    public const string pfPostCard          = "Postcard_Agra_coinparty";
}
