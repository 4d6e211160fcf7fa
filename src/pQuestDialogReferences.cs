/*
 * Quest dialog references: blocker, bucks, locked-island and key dialogs, two titles, a key sprite
 * and a reveal effect.
 */
using UnityEngine;

public class pQuestDialogReferences : MonoBehaviour 
{
	public GameObject blocker;
	
	public GameObject bucksDialog;
	
	public GameObject lockedIslandDialog;
	
	public GameObject keyDialog;
	public GameObject titleBonus;
	public GameObject titlePrize;
	public UISprite key;
	public GameObject cellRevealEffect;
}
