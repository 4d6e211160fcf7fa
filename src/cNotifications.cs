using System;
using UnityEngine;

/// <summary>
/// What the game records when the player leaves, and what the time away gives when the player comes
/// back: coins regenerate offline at the offline regen rate, up to the regen limit. The welcome-back
/// dialog reads the result from gSimulation.
/// </summary>
public static class cNotifications
{
	/// <summary>
	/// Saved as XML under "NotificationData" by mPlayerExt.
	/// </summary>
	public class NotificationInfo
	{
		public double timeStamp;
	}

	private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static double ConvertToUnixTimestamp(DateTime date)
	{
		return (date - epoch).TotalSeconds;
	}

	public static void CreateNotifications()
	{
		NotificationInfo info = new NotificationInfo();
		info.timeStamp = ConvertToUnixTimestamp(DateTime.UtcNow);
		gPlayer.dataExt.notificationInfo = info;

		// Reminds the player once the coins have regenerated up to the limit.
		int missingCoins = cData.GetRegenMax() - gPlayer.data.coins;
		if (gPlayer.data.notificationsOn && missingCoins > 0)
		{
			AndroidJavaObject activity = new AndroidJavaClass("com.raldetro.ydmmplugins.MainActivity").GetStatic<AndroidJavaObject>("currentActivity");
			activity.Call("ScheduleNotification", missingCoins * cData.GetOfflineRegenRate(), "金币已经满了，快回来推金币吧！");
		}
	}

	public static void ProcessNotifications()
	{
		NotificationInfo info = gPlayer.dataExt.notificationInfo;
		if (info == null) return;
		// Processed once: the next leave records a new one.
		gPlayer.dataExt.notificationInfo = null;

		gSimulation.difLastTimeStamp = ConvertToUnixTimestamp(DateTime.UtcNow) - info.timeStamp;
		int regenerated = (int)(gSimulation.difLastTimeStamp / cData.GetOfflineRegenRate());
		int missingCoins = cData.GetRegenMax() - gPlayer.data.coins;
		gSimulation.regenCoins = Math.Max(0, Math.Min(regenerated, missingCoins));
		cData.AddCoins(gSimulation.regenCoins);
		if (cUI.activeId == cUI.UI.mainMenu)
		{
			cHud.SetCoinText(gPlayer.data.coins.ToString());
		}
	}

	/// <summary>
	/// The notice window that eNoticeTapped closes; it fades over 2 seconds.
	/// </summary>
	public static void FadeDialog()
	{
		TweenAlpha fade = UITweener.Begin<TweenAlpha>(NoticeRefs().dialogGroup, 2f);
		fade.from = 1f;
		fade.to = 0f;
	}

	public static void HideDialog()
	{
		NGUITools.SetActive(NoticeRefs().dialogGroup, false);
	}

	private static pNotificationRefs NoticeRefs()
	{
		return GameObject.Find("NotificationReferences").GetComponent<pNotificationRefs>();
	}
}
