/*
 * Records a CSV log of a simulated play run. CreateNewStatsFile opens a file, writes the header,
 * resets the stats and runs game time at timeScale. WriteStatsLine appends one row of progress and
 * upgrade levels per call, and CloseStatsFile ends the run and restores normal speed. The dozer
 * loop in cTable also reads and updates the stats object and flags here while automation is on.
 * CreateNewStatsFile must run before WriteStatsLine, since it creates the writer and the stats.
 */
using UnityEngine;
using System;
using System.IO;

public static class cStats
{
	//Config
	public const float cyclePeriod = 300; // seconds (5 mins)
	public const float timeScale = 60f;

	public const string directory = @"C:\Users\Telterel\Desktop\Tmp\Coin Party Temp\CoinParty Stats\";

	//Working data
	private static StreamWriter writer = null;
	public static mStats stats = null;
	/// <summary>
	/// Set by CloseStatsFile; WriteStatsLine does nothing while it is true.
	/// </summary>
	public static bool done = false;
	public static float startTime = 0;
	public static float cycleStamp = 0;
	/// <summary>
	/// Scratch holder reused for each prize slot in WriteStatsLine; indexes 0 to 2 must exist.
	/// </summary>
	private static mPrizeStored[] prize;
	public static bool isAutomationOn = false;

		
	public static void WriteStatsLine ()
	{
		if (cStats.done) 
		{
			return;
		}

		var line = string.Empty;
		// Example: 3600 seconds of Time.time since startTime at timeScale 60 give secs 60. The
		// offline period adds its own value over 60, and with no offline time hrs comes to 1.
		var realSecs = Time.time - cStats.startTime;
		var secs = realSecs / cStats.timeScale;
		secs += cStats.stats.netOfflinePeriod / cStats.timeScale;
		var hrs = secs / cStats.timeScale;
		// Zero sessions gives 0 instead of dividing by zero.
		var avgSession = (cStats.stats.sessionCount == 0) ? 0 : cStats.stats.netSessionLength / cStats.stats.sessionCount;
		line = hrs + ","
			+ gPlayer.data.level + ","
			 + cStats.stats.coinsBanked + ","
			 + cStats.stats.coinsGuttered + ","
			 + cStats.stats.bonusCoinsBanked + ","
			 + cStats.stats.partyBucks + ","
			 + avgSession.ToString () + ","
			 + cStats.stats.sessionCount.ToString () + ",";
		// Ten prize slots of three counts each, matching the P1a to P10c header columns.
		for (var i = 0; i < 10; i++) 
		{
			prize = cPrizeCabinet.GetPrizeStored (i);
			line += prize [0].totalCount + ",";
			line += prize [1].totalCount + ",";
			line += prize [2].totalCount + ",";
		}
		line += gPlayer.data.levelBonusCoin + ",";
		line += gPlayer.data.levelXPCoin + ",";
		line += gPlayer.data.levelMagnetCoin + ",";
		line += gPlayer.data.levelKarmaCoin + ",";
		line += gPlayer.data.levelCoinBlitz + ",";
		line += gPlayer.data.levelCometCoin + ",";
		line += gPlayer.data.levelSidePortalCoin + ",";
		line += gPlayer.data.levelPrizeCoin + ",";
		line += gPlayer.data.levelPremiumCoin + ",";
		line += gPlayer.data.levelJokerCoin + ",";
		line += gPlayer.data.levelPowerupCoinCage + ",";
		line += gPlayer.data.levelPowerupCoinQuake + ",";
		line += gPlayer.data.levelPowerupMegaDozer + ",";
		line += gPlayer.data.levelPowerupCoinCannon + ",";
		line += gPlayer.data.levelCoinRegenTime + ",";
		line += gPlayer.data.levelCoinRegenTotal + ",";
		line += gPlayer.data.levelPrizeLuck + ",";
		line += gPlayer.data.levelSpecialCoinLuck;


		writer.WriteLine(line);
		// Flushing each row keeps written rows on disk even if the run stops before the file is
		// closed.
		writer.Flush ();

		Debug.Log("Line:::" + line);

		// Level 300 ends the run; done is then set and later calls return at once until a new run.
		if (gPlayer.data.level == gConstants.kSizeMaxLevel) 
		{
			CloseStatsFile();
		}

	}

	public static void CreateNewStatsFile ()
	{
		var now = DateTime.Now;
		// The name is built from day, month, hour, minute and second, unpadded and without a year.
		writer = new StreamWriter (directory + "cpstats-" + now.Day + "-" + now.Month + "-" + now.Hour + "-" + now.Minute + "-" + now.Second + ".csv");
		writer.WriteLine ("Hours(TS:" + timeScale + "), Level, CoinsBanked, CoinsGuttered, BonusCoinsBanked, PartyBucks, AvgSessionLength, NumSessions, P1a,P1b,P1c, P2a,P2b,P2c, P3a,P3b,P3c, P4a,P4b,P4c, P5a,P5b,P5c, P6a,P6b,P6c, P7a,P7b,P7c, P8a,P8b,P8c, P9a,P9b,P9c, P10a,P10b,P10c, C1, C2, C3, C4, C5, C6, C7, C8, C9, C10, TU1, TU2, TU3, TU4, S1, S2, S3, S4");

		stats = new mStats ();
		done = false;

		// Game time runs 60 times faster until CloseStatsFile sets it back to 1.
		Time.timeScale = timeScale;
		cycleStamp = Time.time;
		startTime = Time.time;
		cStats.stats.lastSessionStart = Time.time;
	}

	public static void CloseStatsFile ()
	{
		writer.Close();
		done = true;
		Time.timeScale = 1;
	}



}
