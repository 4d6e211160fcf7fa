/*
 * Dismisses the notice dialog either on a tap or by itself: each time the object is enabled a
 * timer waits six seconds, turns off the tap collider, fades the dialog, then hides it two seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//*************************************************************************************************
//eoNoticeTapped.cs
//Written: April 11, 2013
//This is the event handler for the notice window.
//*************************************************************************************************
public class eNoticeTapped : MonoBehaviour 
{
	//=============================
	//OnEnable
	//=============================
	private void OnEnable()
	{
		// OnEnable runs on every enable, so each showing of the notice starts its own timer.
		StartCoroutine("AutoFade");
	}
	
	//=============================
	//OnClick
	//=============================
	private void OnClick ()
	{
		cNotifications.HideDialog();
	}
	
	//=============================
	//AutoFade
	//=============================
	private IEnumerator AutoFade()
	{
		yield return new WaitForSeconds(6f);
		
		// With the collider off, a tap during the fade can no longer call HideDialog.
		GetComponent<BoxCollider>().enabled = false;
		
		cNotifications.FadeDialog();
		
		yield return new WaitForSeconds(2f);
		
		cNotifications.HideDialog();
	}
}
