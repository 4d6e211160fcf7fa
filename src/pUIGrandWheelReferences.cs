using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds Inspector-assigned objects for the wheel screen. These include master and mega
/// backgrounds, separate spinner images and notches for the regular and mega wheels, and token,
/// coin and buck labels. The countdown is split across days, hours, minutes and seconds labels. A
/// result dialog has its own caption, buttons and token icons.
/// </summary>
public class pUIGrandWheelReferences : MonoBehaviour { 
	public List<GameObject> defaultDeactivationList;
	public GameObject bg_master;
	public GameObject bg_mega;
	public GameObject dialogGroup;
	public GameObject btnClose;
	public GameObject btnBuyTokens;
	public UILabel lblSpinTokens;
	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblTimerDays;
	public UILabel lblTimerHours;
	public UILabel lblTimerMinutes;
	public UILabel lblTimerSeconds;
	public GameObject imgWheelSpinner;
	public UIImageButton btnSpin;
	public GameObject img_notch;
	public GameObject imgWheelSpinnerMega;
	public GameObject dlg_mega_start;
	public GameObject dlg_mega_end;
	public GameObject img_notch_mega;
	public GameObject dlg_bg;
	public GameObject dlg_shade;
	public GameObject dlg_won_caption;
	public GameObject dlg_btn_ok;
	public GameObject dlg_btn_ok_sprite;
	public GameObject dlg_caption_tokens;
	public GameObject dlg_icon_token_left;
	public GameObject dlg_icon_token_right;
	public GameObject dlg_btn_cancel;
	public GameObject dlg_btn_cancel_sprite;
	public GameObject dlg_lbl_item_title;
	/// <summary>
	/// The dlg_left_ and dlg_right_ fields mirror each other one for one. Each side has eight icons
	/// plus coins and dollars.
	/// </summary>
	public GameObject dlg_left_icon2a;
	public GameObject dlg_left_icon3a;
	public GameObject dlg_left_icon4a;
	public GameObject dlg_left_icon5a;
	public GameObject dlg_left_icon7a;
	public GameObject dlg_left_icon8a;
	public GameObject dlg_left_icon9a;
	public GameObject dlg_left_icon10c;
	public GameObject dlg_left_coins;
	public GameObject dlg_left_dollars;
	public GameObject dlg_right_icon2a;
	public GameObject dlg_right_icon3a;
	public GameObject dlg_right_icon4a;
	public GameObject dlg_right_icon5a;
	public GameObject dlg_right_icon7a;
	public GameObject dlg_right_icon8a;
	public GameObject dlg_right_icon9a;
	public GameObject dlg_right_icon10c;
	public GameObject dlg_right_coins;
	public GameObject dlg_right_dollars;
	public GameObject dlg_tokens_ok;
	public GameObject dlg_tokens_ok_sprite;
	/// <summary>
	/// The only Transform here; every other field is a GameObject or an NGUI component.
	/// </summary>
	public Transform bottomLeft;
	/// <summary>
	/// These three form the dialog shown when there are no tokens, with its own caption, background
	/// and button.
	/// </summary>
	public GameObject dlg_no_tokens_caption;
	public GameObject dlg_bg_no_tokens;
	public GameObject dlg_btn_no_tokens;
}
