/*
 * UI references for one slot: star and check lists, a fill bar with cover, research, speed-up and
 * instant buttons with cost labels, three count labels, name, level and time labels, and
 * maxed-out, icon, neon, quest and unlock-state objects.
 */
using UnityEngine;
using System.Collections.Generic;


public class pSlotReferences : MonoBehaviour 
{

	public List<GameObject> levelStars;


	public GameObject fillBar;
	public GameObject fillBarCover;
	public GameObject btnResearch;
	public GameObject btnSpeedUp;
	public GameObject btnInstant;
	
	public List<GameObject> checks;
	public UILabel lblInstantCost;
	public UILabel lblSpeedUpCost;
	public UILabel lblCount1;
	public UILabel lblCount2;
	public UILabel lblCount3;
	public UILabel lblName;
	public UILabel lblLevel;
	public UILabel lblTime;

	public GameObject maxedOut;
	public GameObject imgIcon;
	public GameObject bgNeon;

	public GameObject btnQuest;
	public GameObject unlockStates;
}
