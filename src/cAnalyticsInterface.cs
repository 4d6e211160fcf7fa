/*
 * Builds each analytics event from a fixed name or the caller's event name, plus one parameter
 * whose key is fixed per method. Numbers are sent as their ToString text. Every method except the
 * spin-wheel one goes through Log.
 */
using System.Collections.Generic;

/// <summary>
/// The game's analytics events, each sent with its parameter through cChinaAnalytics.
/// </summary>
public static class cAnalyticsInterface
{
	public static void LogMainHudEvent(string button)
	{
		Log("Main Hud", "Button", button);
	}

	public static void LogKarmaButton(string evt, string karmaLevel)
	{
		Log(evt, "Karma", karmaLevel);
	}

	public static void LogTutorialEvent(string evt, int tutorialId)
	{
		Log(evt, "Step", tutorialId.ToString());
	}

	public static void LogSpinWheelSpins(string evt)
	{
		cChinaAnalytics.LogEvent(evt);
	}

	public static void LogShopEvent(string evt, string pid)
	{
		Log(evt, "Product", pid);
	}

	public static void LogPowerupsButtonsEvent(string evt, string button)
	{
		Log(evt, "Button", button);
	}

	public static void LogLevelSessions(string evt, int level)
	{
		Log(evt, "Level", level.ToString());
	}

	public static void LogInstantKarma(string karmaType)
	{
		Log("Instant Karma", "Karma Type", karmaType);
	}

	public static void LogPrizeSold(string prize)
	{
		Log("Prize Sold", "Prize", prize);
	}

	public static void LogQuestSquareRevealed(string square)
	{
		Log("Quest Square Revealed", "Square", square);
	}

	/// <summary>
	/// Each call makes a new one-entry dictionary, so every logged event carries exactly one
	/// parameter.
	/// </summary>
	private static void Log(string evt, string key, string value)
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add(key, value);
		cChinaAnalytics.LogEventWithParameters(evt, parameters);
	}
}
