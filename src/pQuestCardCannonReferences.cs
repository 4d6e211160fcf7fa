using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Cell objects for the cannon quest card.
/// </summary>
public class pQuestCardCannonReferences : MonoBehaviour {

	public List<GameObject> cellsList;

	// Use this for initialization
	void Start () {
	
	}


}
