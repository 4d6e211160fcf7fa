using UnityEngine;

/// <summary>
/// Holds the options dialog's objects: on and off buttons for sound, music and notifications, a
/// version label, and level, coin, XP and regen labels.
/// </summary>
public class pUIOptionReferences : MonoBehaviour {
	public GameObject btnSoundOn;
	public GameObject btnSoundOff;
	public GameObject btnMusicOn;
	public GameObject btnMusicOff;
	public GameObject btnNotificationsOn;
	public GameObject btnNotifcationsOff;
	public UILabel lblVersion;
	public GameObject dialogGroup;
	public GameObject dialogBlocker;
	/// <summary>
	/// These labels repeat the field names of the info labels in pUIHudDialogReferences.
	/// </summary>
	public UILabel level;
	public UILabel currentCoins;
	public UILabel xpToNextLevel;
	public UILabel regenLimit;
	public UILabel OfflineRegenMin;
	public UILabel OfflineRegenSec;
	public UILabel OfflineRegenLabel;
	public GameObject SecLabelGrp;
}
