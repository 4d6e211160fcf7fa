/*
 * References to a quest card's cell objects, painting fader, and congratulation and hint objects
 * and labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardReferences : MonoBehaviour 
{
	// cell list
	public List<GameObject> cellsList;
	public GameObject paintingFader;

	public GameObject congratsDescription;
	public UILabel congratsTitle;
	public UILabel congratsText;
	public GameObject hintDescription;
	public UILabel hintText;
}
