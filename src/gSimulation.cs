/*
 * Holds the running game's mutable global state as static fields: platform and build flags,
 * service endpoints, dozer and drop-area tuning, spawn caps with their live counters, timestamps,
 * and session flags. Every field is shared across all scenes for the life of the process. Nothing
 * in this class resets them, so a value stays as last written until some code writes it again.
 * Most numbers are tuning defaults that other code reads, and the counters and stamps start at 0
 * for other code to update.
 */
using System.Collections.Generic;
using UnityEngine;

public static class gSimulation
{
	/// <summary>
	/// Apple is an alias of iOS, so both names have the value 0; Google, Amazon and WP8 follow as
	/// 1, 2 and 3.
	/// </summary>
	public enum Platform
	{
		iOS,
		Apple = iOS,
		Google,
        Amazon,
        WP8
	}

    // urls
    public static string helpURL            = "http://help.coinparty.example/";
    public static string checkVersionURL    = "http://www.google.com.pk/";
    public static string googleStoreURL     = "https://play.google.com/store/apps/details?id=com.velvomexstudios.coinparty.google";
    public static string amazonURL          = "http://www.amazon.com/gp/product/B00CEBKMN8";
    public static string appStoreURL        = "https://itunes.apple.com/app/coin-party/id586575092";
    public static string assetBundleURL_Live= "http://assets.coinparty.example/game_data/production/";
    public static string assetBundleURL_Dev = "http://assets.coinparty.example/game_data/dev/";

    // target build type
    public static bool         isDevelopmentBuild   = false;
    /// <summary>
    /// Both versions are stored as strings. Ordinal text comparison puts "10" before "9", so
    /// compare them numerically if an order is needed.
    /// </summary>
    public static string       releaseVersion        = "1.0";
    public static string       buildVersion         = "1";

    public static mRecipeCompleteDialogInfo recipeCompleteInfo;

    public static bool useRVSSandbox                = false;
	public static bool useRVSLocalServer			= false;

    public static mPrizeSetDialogInfo   prizeSetCompleteInfo;
    /// <summary>
    /// The subject and body are percent-encoded: %0D%0A is a CRLF line break and %20%7C%20 is " |
    /// ". The body therefore holds blank lines, a row of asterisks, then the four
    /// underscore-wrapped tokens separated by bars.
    /// </summary>
    public static string    supportMailTo           = "mailto:support%40coinparty.example?subject=Coin%20Party%20Support&body=%0D%0A%0D%0A%0D%0A%0D%0A**********%0D%0A_Version_%20%7C%20_OS_%20%7C%20_Platform_%20%7C%20_DID_";
    public static Platform  platform                = Platform.Google;
    /// <summary>
    /// These ids use the same values 1 to 5 as gConstants' power-up ids, but the names differ: 1 is
    /// the shield here and CoinCage there.
    /// </summary>
    public const        int shieldId                = 1;
    public const        int QuakeId                 = 2;
    public const        int DozerId                 = 3;
    public const        int cannonId                = 4;
    public const        int TornadoId               = 5;
    public static string googleKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    /// <summary>
    /// The fast dozer speed of 0.025 is 25% above the normal 0.020, the back speed equals the
    /// forward speed, and megaDozerSpeed (0.03) is 1.5 times normal. The position range 1.2 to 3.2
    /// spans 2.0.
    /// </summary>
    public static float     dozerSpeed              = 0.020f;
    public static float     dozerSpeedFast           = 0.025f;
    public static float     dozerBackSpeed          = 0.020f;
    public static float     dozerMinPos             = 1.2f;
    public static float     dozerMaxPos             = 3.2f;
    public static float     megaKarmaLevelUnit      = 0.5f;
    public static float     megaUpgradeUnit         = 0.25f;
    public static float     megaDozerSpeed          = 0.03f;
    public static float     magneticForce           = 40.0f;
    public static float     limiterFillInterval     = 0.15f;
    public static float     limiterWaitTime         = 2.0f;
    /// <summary>
    /// The counters and stamps here start at 0 and hold whatever was last written by other code.
    /// </summary>
    public static int       regenTimer              = 0;
    public static float     regenTimerLastUpdateStamp = 0;
	public static int 		limiterCount			= 0;
	public static float 	limiterWaitingStartStamp= 0;
	public static float 	limiterLastFillStamp	= 0;

	/// <summary>
	/// 0 is not one of gConstants' limiter modes 1 to 3, so the limiter is in no named mode until a
	/// mode is assigned.
	/// </summary>
	public static int		limiterMode				= 0;

    public static float     spawnSecondStamp        = 0;
    public static float     spawnIdleWindow         = 10;
    public static int        tablePrizeCount           = 0;
    public static int       tableSpecialCoinCount   = 0;
    public static int       spinTokenCount          = 0;
    /// <summary>
    /// These caps (3 special coins, 2 prizes, 2 spin tokens) sit beside the count fields above,
    /// which start at 0.
    /// </summary>
    public static int       maxSpecialCoinSpawn     = 3;
    public static int       maxPrizeSpawn           = 2;
    public static int       maxSpinToken            = 2;

    /// <summary>
    /// A single list shared by the whole process, created empty.
    /// </summary>
    public static List<mTableInstance>  tableItems    = new List<mTableInstance>();

    public static bool      collectPortalCoins      = false;

    /// <summary>
    /// Both materials stay null until some code assigns them.
    /// </summary>
    public static Material  regularCoinMaterial     = null;
    public static Material  redCoinMaterial         = null;

    public static float     quakePulseInterval      = 0.5f;
    public static int       fixedOnlineRegenRate    = 30;
    public static int       fixedPrizeSeconds       = 60;

    /// <summary>
    /// The drop area spans x from -5.6 to -0.04 (5.56 wide) and z from -2.8 to -1.5 (1.3 deep). The
    /// spawn height of 4.0 is 3.2 above dropY, and the negative dropVelocityY points downward.
    /// </summary>
    public static float     dropY                   = 0.8f;
    public static float     dropSpawnY              = 4.0f;
    public static float     dropMinX                = -5.6f;
    public static float     dropMaxX                = -0.04f;
    public static float     dropMinZ                = -2.8f;
    public static float     dropMaxZ                = -1.5f;
    public static float     dropThumbOffset         = 0.3f;
    public static float     dropThumbOffsetY        = 1.0f;
    public static float     dropZAllowedOffset      = 2.0f;
    public static float     dropVelocityY          = -3.0f;

    public static bool      initComplete            = false;

    /// <summary>
    /// The edge spawn x range runs from about -4.05 to -1.65, roughly 2.4 wide.
    /// </summary>
    public static float     edgeSpawnZ              = 4.199101f;
    public static float     edgeSpawnMaxX           = -1.649452f;
    public static float     edgeSpawnMinX           = -4.049835f;
    public static float     edgeSpawnMinZ           = -0.6015661f;

    public static float     coinFloatSpeedY         = 0.09f;
    public static float     coinFloatSpeedX         = 0.04f;
    public static float     prizeFloatSpeed         = 0.09f;
    public static float     prizeRotSpeed           = 4.00f;

    public static float     xpMuteStamp             = 0;
    public static float     xpMuteTime              = 2.0f;

    public static bool      isRecipeCompleted       = false;
    public static bool      isPrizeSetCompleted     = false;

    /// <summary>
    /// -1 means nothing has been recorded yet, because prize ids start at 1 and colour indices at
    /// 0, so -1 can never be a real id or index.
    /// </summary>
    public static int       lastSpawnedPrizeId      = -1;
    public static int       lastSpawnedPrizeColor   = -1;

    public static int       zombieTrigger           = 110;              //Default 110
    public static int       zombieCheckInterval     = 5;                //Default 5
    public static int       zombieLeaveCoins        = 40;               //Default 40

    /// <summary>
    ///  Added for the Zombie Mode to keep track of last time
    /// </summary>
    public static double    difLastTimeStamp        = 0;

    /// <summary>
    ///  Added for the 1st Incentive
    /// </summary>
    public static int       incentiveCoins          = 0;
    /// <summary>
    /// Like incentiveCoins, the regen coin count starts at 0.
    /// </summary>
    public static int       regenCoins              = 0;
    public static bool      isZombiedlgShownOnTap   = false;
    public static float     xpAdjust1               = 2f;                   //Val Default 2 
    /// <summary>
    /// The incentive limit of 350 is an int count, while xpAdjust1 above is a float
    /// multiplier-style value of 2.
    /// </summary>
    public static int       incentiveCoinLimit     = 350;                  //Default 350
    public static bool      isScoreSubmitted        = false;
    public static float     leaderboardTick         = 60;


    /// <summary>
    /// Quest Data
    /// </summary>

    public static int       currentQuestIsland      = 0;
    public static int       currentTier             = 0;
    public static bool      isRedirectedToQuest     = false;

    /// <summary>
    /// The tier order differs from the power-up ids: the cannon is tier 1 but id 4, and the shield
    /// is tier 2 but id 1.
    /// </summary>
    public static int       cannonTier              = 1;
    public static int       shieldTier              = 2;
    public static int       dozerTier               = 3;
    public static int       tornadoTier             = 4;

    /// <summary>
    /// SavedDialogs
    /// </summary>

    public static bool      welcomebackdlgShown     = false;

    /// <summary>
    /// Unlike the other session flags, this one starts true.
    /// </summary>
    public static bool      mainSceneLoadedFirstTime= true;
    public static bool      isPermanentUIInstantiated=false;
    public static bool      mainSceneUnloaded       = false;
    public static bool		isMegaWheelTime			= false;

    /// <summary>
    /// Tutorial variables
    /// </summary>

    public static int       tempTutorialId          = -1;

    public static bool      prefsLoaded             = false;


    /// <summary>
    /// These tallies are floats, which hold every integer exactly only up to 16,777,216 (2^24);
    /// above that, adding 1 can leave the value unchanged.
    /// </summary>
    public static float     coinsDropped                    =0;
    public static float     coinsBanked                     =0;
    public static float     coinsGuttered                   =0;
	public static int       isXplodeSdkEnabled                =1;
    public static bool        reviewDialogAccepted            = false;

    public static string    newUserPrizes="";
}
