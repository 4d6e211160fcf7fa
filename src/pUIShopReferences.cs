using UnityEngine;

/// <summary>
/// Holds the shop screen's objects: currency and token labels, sale banners and tabs, a purchase
/// dialog with error, internet and settings texts, a spinner, the scroll sections and a drag camera
/// component.
/// </summary>
public class pUIShopReferences : MonoBehaviour {
	public GameObject waiter;
	public UILabel lblBucks;
	public UILabel lblCoins;
	public UILabel lblTokens;
	public GameObject banner20;
	public GameObject banner40;
	public GameObject banner;
	public GameObject bannerTab20;
	public GameObject bannerTab40;

	/// <summary>
	/// Matches the purchase dialog fields in pUIHudDialogReferences, under shorter names.
	/// </summary>
	public GameObject dlgGroup;
	public GameObject txtError;
	public GameObject txtInternet;
	public GameObject txtSettings;
	public GameObject panel;
	public GameObject spinner;

	public GameObject ScrollUI;
	public GameObject coinsSection;
	public GameObject BucksSection;
	public GameObject spinTokenSection;
	public GameObject potionsSection;

	public UIDragCamera dragComp;
}
