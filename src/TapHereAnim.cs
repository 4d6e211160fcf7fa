/*
 * On enable, resets the material to full opacity and starts a looping ping-pong iTween fade named
 * tapFader. OnDisable stops that fade by the same name.
 */
using UnityEngine;

public class TapHereAnim : MonoBehaviour 
{
	void OnEnable()
	{
		Color tmpCol = gameObject.renderer.material.color;
		tmpCol.a = 1.0f;
		gameObject.renderer.material.color = tmpCol;
		
		iTween.FadeTo(gameObject, iTween.Hash("name", "tapFader", "alpha", 1.0f,"delay",0.25f, "amount", 0.1f,"time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
	
	void OnDisable()
	{
		iTween.StopByName("tapFader");
	}
}
