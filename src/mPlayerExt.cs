/*
 * Keeps extra player state in PlayerPrefs: numbers and strings directly, and notification info,
 * quest cards, karma upgrade slots and achievements as XML strings written by XmlSerializer. Load
 * tells a new player from an existing one by whether the game_save key is present. A new player
 * gets seeded defaults and a false result. An existing one has XP reconciled against gEconomy
 * level thresholds, one-time prize clamps applied and the other fields read back, then true. Save
 * writes the fields back and stores XP as a fraction of the current level. Both read gPlayer.data
 * and gEconomy.levels, so those must be filled before either is called.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System;

public class mPlayerExt
{
	private const string kExtPrefCoinScore = "kExtPrefCoinScore";
	private const string kNotificationData = "NotificationData";
	private const string kAppReviewed = "kAppReviewed";

	// pref keys
	private const string kSaveKey = "game_save";
	private const string kXPUpdate = "kXPUpdate1";
	private const string kNewUserPrizeList = "kNewUserPrizeList";
	private const string kCoinScore = "kCoinScore";
	private const string kInstantKarma = "kInstantKarmaCount";
	private const string kBonusCoins = "kBonusCoins";
	private const string kQuestCardsState = "kQuestCardsState";
	private const string kMusicState = "kMusicState";
	private const string kKarmaUpgrades = "kKarmaUpgrades";
	private const string kLevelPowerupTornado = "kLevelPowerupTornado";
	private const string kAchievements = "kAchievements";
	/// <summary>
	/// Marker keys store their own name as value; Load runs AdjustPrizes or AdjustNegativePrizes
	/// only while the matching marker is missing, then writes it, so each adjustment runs at most
	/// once.
	/// </summary>
	private const string kPrizeCountUpdate = "kPrizeCountUpdate";
	private const string kNegativePrizeUpdate = "kNegativePrizeUpdate";
	private const string kLoginDlgShown = "kLoginDlgShown";
	private const string kLoginDlgCanceled = "kLoginDlgCanceled";
	private const string kXPToNextLevel = "kXPToNextLevel";
	private const string kXPProgress = "kXPProgress";
	public const string kStringNotFound = "";
	private const int kIntNotFound = 0;
	private const float kFloatNotFound = 0;
	/// <summary>
	/// Default for musicState when its key is missing; the state is kept as a string, not a bool.
	/// </summary>
	public const string kMusicStateNotFound = "true";

	public int coinScore;
	public int instantKarmaCount;
	public cNotifications.NotificationInfo notificationInfo;
	public float spawnCometCoin;
	public float loginDialogShownTime;
	public int loginDialogCanceled;
	public int bonusCoins;
	public string musicState = kMusicStateNotFound;
	public string appReviewed = string.Empty;
	public int XPToNextLevel = -1;
	public float XPProgress = -1;
	/// <summary>
	/// Four quest cards, the count InitializeQuestCard fills; a stored XML array replaces this
	/// array with whatever length it holds.
	/// </summary>
	public mQuestCardState[] questCards = new mQuestCardState[4];
	public mUpgradeSlot[] karmaUpgrades = new mUpgradeSlot[100];
	public int levelPowerupTornado = 1;
	public int[] achievements = new int[100];

	public mPlayerExt ()
	{

	}

	public bool Load ()
	{
		// save this specifically to determine if we are a new user
		string newUserpref = PlayerPrefs.GetString (kSaveKey, "not_found");

		// Fix for getting added coins.
		coinScore = LoadInt (kCoinScore, 0);

		// New player: write all three marker keys so the one-time prize fixes never run, then seed
		// and store default quest cards, upgrades and achievements. Only bonusCoins is written
		// here; instantKarmaCount = 3 reaches prefs on the next Save.
		if (newUserpref == "not_found") {
			Debug.Log("New Player.......");

			SetString (kXPUpdate, kXPUpdate);
			SetString (kPrizeCountUpdate, kPrizeCountUpdate);
			SetString (kNegativePrizeUpdate, kNegativePrizeUpdate);

			newUserpref = InitializeQuestCard();
			SetString(kQuestCardsState, newUserpref);

			newUserpref = InitializeKarmaUpgrades();
			SetString(kKarmaUpgrades, newUserpref);

			newUserpref = InitializeAchievements();
			SetString(kAchievements, newUserpref);

			bonusCoins = 30;
			instantKarmaCount = 3;

			SetInt(kBonusCoins, bonusCoins);

			// Returns early, so music, notification, login-dialog and XP fields keep their
			// initializers, with XPToNextLevel and XPProgress left at -1 until Save.
			return false;
		}

		XPProgress = LoadFloat( kXPProgress, 0 );

		// Only below the max level, because this branch reads gEconomy.levels[level + 1].
		if(gPlayer.data.level < gConstants.kSizeMaxLevel)
		{
			XPToNextLevel = LoadInt(kXPToNextLevel, 0);

			float progress = 0f;
			// A stored threshold of 0 means the key was missing (LoadInt's fallback), and the
			// player is placed at 95% of the level.
			if (XPToNextLevel == 0) 
			{
				Debug.Log("Existing player and pref xptonextlevel not found.......");
				//update was not done, so trick for 95% progress
				progress = 0.95f;
			}
			//Existing player and pref xptonextlevel is found But not Equal to Economy xptonextlevel
			else if(XPToNextLevel != gEconomy.levels[gPlayer.data.level + 1].exp)
			{
				Debug.Log("Existing player and pref xptonextlevel is found But not Equal to Economy xptonextlevel.......");

				// The stored threshold differs from the current economy, so the saved fraction is
				// applied to the new range to keep the player's relative position.
				progress = XPProgress;

			}
			else
			{
				Debug.Log("Existing player and pref xptonextlevel not found and Equal to Economy xptonextlevel.......");
			}

			// Also skipped when the saved fraction was exactly 0, leaving xp untouched.
			if(progress != 0f)
			{

				float minVal = gEconomy.levels[ gPlayer.data.level ].exp;
				float maxVal = gEconomy.levels[ gPlayer.data.level + 1 ].exp;
				float xpRange = maxVal - minVal;
				
				// Maps the fraction back to absolute XP and truncates; e.g. thresholds 1000 and
				// 2000 with progress 0.95 give 1000 × 0.95 + 1000 = 1950.
				gPlayer.data.xp = (int)(xpRange * progress + minVal);
				Debug.Log("current xp      "+gPlayer.data.xp);
				Debug.Log("this xp      "+minVal);
				Debug.Log("next xp      "+maxVal);
				Debug.Log("progress      "+progress);
			}
		
		}
		
		// Adjust Party Bucks and Even
		newUserpref = LoadString (kPrizeCountUpdate, string.Empty);
		// Marker missing: cap prize counts once, then store the marker so later loads skip this;
		// the block below does the same for negative counts.
		if (newUserpref == string.Empty) {
			AdjustPrizes ();
			SetString (kPrizeCountUpdate, kPrizeCountUpdate);
		}
		newUserpref = LoadString (kNegativePrizeUpdate, string.Empty);
		if (newUserpref == string.Empty) {
			AdjustNegativePrizes ();
			SetString (kNegativePrizeUpdate, kNegativePrizeUpdate);
		}
		newUserpref = LoadString (kNewUserPrizeList, string.Empty);
		// An empty stored list counts as missing and leaves gSimulation.newUserPrizes unchanged.
		if (newUserpref != string.Empty) {
			gSimulation.newUserPrizes = newUserpref;
		}

		musicState = LoadString (kMusicState, kMusicStateNotFound);
		appReviewed = LoadString (kAppReviewed, string.Empty);
		newUserpref = LoadString (kNotificationData, string.Empty);
		if (newUserpref != string.Empty) {

			XmlSerializer serializer = new XmlSerializer (typeof(cNotifications.NotificationInfo));
			StringReader reader = new StringReader (newUserpref);

			// XmlSerializer.Deserialize throws on malformed XML, which ends Load with an
			// exception.
			notificationInfo = (cNotifications.NotificationInfo)serializer.Deserialize (reader);
			if (notificationInfo == null) {
				Debug.Log ("NTest: loading notification info but it is NULL..");
			} else {
				Debug.Log ("NTest: notification info Laoded.." + notificationInfo.timeStamp);
			}
		}

		newUserpref = LoadString (kQuestCardsState, string.Empty);
		if (newUserpref != string.Empty) {

			XmlSerializer serializer = new XmlSerializer (typeof(mQuestCardState[]));
			StringReader reader = new StringReader (newUserpref);
			// The stored array replaces questCards whole, so its length comes from the XML rather
			// than the initial 4.
			questCards = (mQuestCardState[])serializer.Deserialize (reader);

		} else {
			// Missing or empty: seed defaults and store them so the next load finds them; the
			// upgrades and achievements blocks below do the same.
			newUserpref = InitializeQuestCard();
			SetString(kQuestCardsState, newUserpref);
		}

		newUserpref = LoadString (kKarmaUpgrades, string.Empty);
		if (newUserpref != string.Empty) {
			
			XmlSerializer serializer = new XmlSerializer (typeof(mUpgradeSlot[]));
			StringReader reader = new StringReader (newUserpref);
			karmaUpgrades = (mUpgradeSlot[])serializer.Deserialize (reader);
			
		} else {
			newUserpref = InitializeKarmaUpgrades();
			SetString(kKarmaUpgrades, newUserpref);
		}

		newUserpref = LoadString (kAchievements, string.Empty);
		if (newUserpref != string.Empty) {
			XmlSerializer serializer = new XmlSerializer (typeof(int[]));
			StringReader reader = new StringReader (newUserpref);
			achievements = (int[])serializer.Deserialize (reader);
		
		} else {
			newUserpref = InitializeAchievements();
			SetString(kAchievements, newUserpref);
		}

		coinScore = LoadInt (kCoinScore, 0);
		instantKarmaCount = LoadInt (kInstantKarma, 0);

		// Reloads the raw stored threshold, replacing any value read above; a missing key again
		// gives 0.
		XPToNextLevel = LoadInt (kXPToNextLevel, 0);

		bonusCoins = LoadInt (kBonusCoins, 0);
	
		levelPowerupTornado = LoadInt (kLevelPowerupTornado, 1);
	
		// Fallback when no shown-time is stored: the current UTC time through
		// cNotifications.ConvertToUnixTimestamp minus 90000 (3600 × 25), so the dialog reads as
		// shown well in the past.
		float fallbackTime = (float)(cNotifications.ConvertToUnixTimestamp(System.DateTime.UtcNow) - (3600 * 25));
		loginDialogShownTime = LoadFloat (kLoginDlgShown, fallbackTime);
		loginDialogCanceled = LoadInt (kLoginDlgCanceled, 0);
	
		musicState = LoadString (kMusicState, kMusicStateNotFound);

		return true;

	}

	public void Save ()
	{
		SetString (kMusicState, musicState);
		SetString (kAppReviewed, appReviewed);

		SetFloat (kLoginDlgShown, loginDialogShownTime);
		SetInt (kLoginDlgCanceled, loginDialogCanceled);

		SetInt (kCoinScore, coinScore);
		SetInt (kInstantKarma, instantKarmaCount);

		// At max level the stored threshold keeps its last value instead of reading level + 1.
		if (gPlayer.data.level < gConstants.kSizeMaxLevel) {
			XPToNextLevel = gEconomy.levels [gPlayer.data.level + 1].exp;
		}

		SetInt (kXPToNextLevel, XPToNextLevel);

		float min = gEconomy.levels [ gPlayer.data.level ].exp;
		float max = gEconomy.levels [ gPlayer.data.level + 1 ].exp;
		// Fraction of the way through the current level, read back by Load; e.g. xp 1500 between
		// 1000 and 2000 gives (1500 − 1000) / 1000 = 0.5. min and max are floats, so this is not
		// integer division.
		XPProgress = (gPlayer.data.xp - min) / (max - min);

		Debug.Log ("xp progress.......... " + XPProgress);

		SetFloat (kXPProgress, XPProgress);

		SetInt (kLevelPowerupTornado, levelPowerupTornado);
		SetInt (kBonusCoins, bonusCoins);

		PlayerPrefs.SetString (kNewUserPrizeList, gSimulation.newUserPrizes);

		// With no notification info the stored XML is left as it was, not cleared.
		if (notificationInfo != null) {

			XmlSerializer serializer = new XmlSerializer (typeof(cNotifications.NotificationInfo));
			StringWriter writer = new StringWriter ();
			serializer.Serialize (writer, notificationInfo);
			string val = writer.ToString ();
			SetString (kNotificationData, val);

			Debug.Log ("NTest: saving notification info.." + notificationInfo.timeStamp);

		} else {
			Debug.Log ("NTest: saving notification info but it is NULL..");
		}

		
		XmlSerializer serializer1 = new XmlSerializer (typeof(mQuestCardState[]));
		StringWriter writer1 = new StringWriter ();
		serializer1.Serialize (writer1, questCards);
		string val1 = writer1.ToString ();
		SetString (kQuestCardsState, val1);


		XmlSerializer serializer2 = new XmlSerializer (typeof(mUpgradeSlot[]));
		StringWriter writer2 = new StringWriter ();
		serializer2.Serialize (writer2, karmaUpgrades);
		string val2 = writer2.ToString ();
		SetString (kKarmaUpgrades, val2);


		XmlSerializer serializer3 = new XmlSerializer (typeof(int[]));
		StringWriter writer3 = new StringWriter ();
		serializer3.Serialize (writer3, achievements);
		string val3 = writer3.ToString ();
		SetString (kAchievements, val3);

		// Fix for getting added coins.
		// Set the coin score so we don't get confused when adding up coins after a sesison.
		coinScore = LoadInt (kCoinScore, 0);
	}

	/// <summary>
	/// Fills questCards[0..3] with new states, Id equal to index, only card 0 unlocked and 12
	/// cleared cells each, then returns the array's XML for the caller to store.
	/// </summary>
	private string InitializeQuestCard ()
	{
		mQuestCardState questState;
		for (int i = 0; i < 4; i++) {
			questState = new mQuestCardState();
			questState.Id = i;

			// first card is unlocked to start with and rest are locked
			if (i == 0) {
				questState.cardLockState = false;
			} else {
				questState.cardLockState = true;
			}

			questState.cellsStateList = new bool[12];
			for(int j = 0; j < 12; j++)
			{
				questState.cellsStateList[j] = false;
			}

			questCards[i] = questState;
		
		}

		XmlSerializer serializer = new XmlSerializer (typeof(mQuestCardState[]));
		StringWriter writer = new StringWriter ();
		serializer.Serialize (writer, questCards);

		return writer.ToString ();
	}

	private string InitializeKarmaUpgrades ()
	{
		// Sets each of the 100 slots to state none with a research start time of local
		// DateTime.Now, assigning through the existing elements, then returns the array's XML.
		for (int i = 0; i < 100; i++) {
			karmaUpgrades[i].slotState = mUpgradeSlot.SlotState.none;
			karmaUpgrades[i].researchStartTime = System.DateTime.Now;
		}
		
		XmlSerializer serializer = new XmlSerializer (typeof(mUpgradeSlot[]));
		StringWriter writer = new StringWriter ();
		serializer.Serialize (writer, karmaUpgrades);
		
		return writer.ToString ();
	}

	private string InitializeAchievements ()
	{
		// Marks all 100 entries gConstants.kAchievementLocked and returns the array's XML.
		for (int i = 0; i < 100; i++) {
			achievements[i] = gConstants.kAchievementLocked;
		}
		
		XmlSerializer serializer = new XmlSerializer (typeof(int[]));
		StringWriter writer = new StringWriter ();
		serializer.Serialize (writer, achievements);
		
		return writer.ToString ();
	}

	// Fix Party Bucks and Even Prize Counts
	private static void AdjustPrizes() {
		// Each of the ten prize arrays in gPlayer.data has its first three counts capped.
		AdjustPrizeCount (gPlayer.data.prize1);
		AdjustPrizeCount (gPlayer.data.prize2);
		AdjustPrizeCount (gPlayer.data.prize3);
		AdjustPrizeCount (gPlayer.data.prize4);
		AdjustPrizeCount (gPlayer.data.prize5);
		AdjustPrizeCount (gPlayer.data.prize6);
		AdjustPrizeCount (gPlayer.data.prize7);
		AdjustPrizeCount (gPlayer.data.prize8);
		AdjustPrizeCount (gPlayer.data.prize9);
		AdjustPrizeCount (gPlayer.data.prize10);
	}

	// Fix Party Bucks and Even Prize Counts
	private static void AdjustNegativePrizes()
	{
		AdjustNegativePrizeCount (gPlayer.data.prize1);
		AdjustNegativePrizeCount (gPlayer.data.prize2);
		AdjustNegativePrizeCount (gPlayer.data.prize3);
		AdjustNegativePrizeCount (gPlayer.data.prize4);
		AdjustNegativePrizeCount (gPlayer.data.prize5);
		AdjustNegativePrizeCount (gPlayer.data.prize6);
		AdjustNegativePrizeCount (gPlayer.data.prize7);
		AdjustNegativePrizeCount (gPlayer.data.prize8);
		AdjustNegativePrizeCount (gPlayer.data.prize9);
		AdjustNegativePrizeCount (gPlayer.data.prize10);
	}

	private static void AdjustPrizeCount( mPrizeStored[] prize )
	{
		// Only indices 0 to 2 are checked, so each array needs at least three entries. Assigning
		// through prize[i] changes the element in the passed array, so gPlayer.data sees it; e.g.
		// 14 becomes 10, 7 stays.
		for( int i = 0; i < 3; i++ )
		{
			if(prize[i].totalCount > 10)
			{
				prize[i].totalCount = 10;
			}
		}
	}

	private static void AdjustNegativePrizeCount( mPrizeStored[] prize )
	{
		// E.g. a count of -3 becomes 0; counts of 0 or more are untouched.
		for( int i = 0; i < 3; i++ )
		{
			if(prize[i].totalCount < 0)
			{
				prize[i].totalCount = 0;
			}
		}
	}

	private int LoadInt (string key, int kIntNotFound)
	{
		// The parameter hides the class constant of the same name, so the fallback is always the
		// caller's argument; LoadString and LoadFloat do the same.
		int val = PlayerPrefs.GetInt (key, kIntNotFound);

		return val;
	}

	private void SetInt (string key, int val) 
	{
		// PlayerPrefs setters update Unity's stored values; this class never calls
		// PlayerPrefs.Save itself.
		PlayerPrefs.SetInt (key, val);
	}

	private string LoadString (string key, string kStringNotFound)
	{
		string val = PlayerPrefs.GetString (key, kStringNotFound);
		
		return val;
	}
	
	private void SetString (string key, string val) 
	{
		PlayerPrefs.SetString (key, val);
	}

	private float LoadFloat (string key, float kFloatNotFound)
	{
		float val = PlayerPrefs.GetFloat (key, kFloatNotFound);
		
		return val;
	}
	
	private void SetFloat (string key, float val) 
	{
		PlayerPrefs.SetFloat (key, val);
	}
}
