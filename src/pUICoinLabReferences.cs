using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds Inspector-assigned objects for the coin lab screen. These cover a slot list for each of
/// coins, karma and special, plus the tab, background, on and off text and tile objects for each.
/// There are also the scroll view's panels, cameras and drag collider, and the need-dollars and
/// need-recipe dialogs, each split into regular and tweened parts. It has no logic of its own.
/// </summary>
public class pUICoinLabReferences : MonoBehaviour { 
	public List<GameObject> defaultDeactivationList;
	public List<GameObject> coin_slot_set;
	public List<GameObject> karma_slot_set;
	public List<GameObject> special_slot_set;
	public GameObject tab_coins;
	public GameObject tab_karma; 
	public GameObject tab_special;
	public GameObject bg_coins;
	public GameObject bg_karma;
	public GameObject bg_special;
	public GameObject scroll_view_panel;
	public UIDraggableCamera draggable_camera;
	public UILabel dollars;
	public UIPanel main_panel;
	public UIPanel scroll_panel;
	public GameObject textCoinsOn;
	public GameObject textCoinsOff;
	public GameObject textKarmaOn;
	public GameObject textKarmaOff;
	public GameObject textSpecialsOn;
	public GameObject textSpecialsOff;
	public GameObject tileCoins;
	public GameObject tileKarma;
	public GameObject tileSpecial;
	public GameObject[] dlgNeedDollarsRegular;
	public GameObject[] dlgNeedDollarsTweenables;
	public GameObject[] dlgNeedRecipeRegular;
	public GameObject[] dlgNeedRecipeTweenables;
	public UICamera camBackground;
	public UICamera camScroller;
	public GameObject shinePrefab;
	public BoxCollider scrollDetector;
}
