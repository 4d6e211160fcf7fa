/*
 * Stores an offer ID in a public field; its click handler has an empty body.
 */
using UnityEngine;

public class eGetImobOfferBtnClicked : MonoBehaviour
{	
    public int offerId;
	
	void OnClick()
	{		
	}
}
