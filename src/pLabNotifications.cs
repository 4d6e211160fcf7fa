/*
 * Holds the tween, labels and backgrounds of a sliding notice, and a second tween with title and
 * offer objects for offers.
 */
using UnityEngine;

public class pLabNotifications : MonoBehaviour {

	public TweenPosition tween;
	public UILabel level;
	public UILabel title;
	public GameObject bgStarted;
	public GameObject bgCompleted;

	public TweenPosition tweenOfferNotification;
	public UILabel offerTitle;

	public GameObject offer_slide;

	public GameObject bucksOffer;
	public GameObject coinsOffer;
	public GameObject spinTokenOffer;
	public GameObject postCardOffer;
	public GameObject potionsOffer;

	/// <summary>
	/// Initializers size the icon arrays 10, 5 and 4, but values saved on a prefab or scene replace
	/// them.
	/// </summary>
	public GameObject[] iconCoins = new GameObject[10];
	public GameObject[] iconKarma = new GameObject[5];
	public GameObject[] iconSpeical = new GameObject[4];
}
