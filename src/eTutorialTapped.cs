/*
 * Relays taps to the tutorial. When a TweenAlpha fade to zero completes, it sends a fade trigger,
 * unless the last tap already advanced a step waiting on a tap; that one fade is then swallowed
 * and the flag re-armed.
 */
using UnityEngine;

public class eTutorialTapped : MonoBehaviour 
{ 
	TweenAlpha tw;
	public bool allowFadeTrigger = true;
	
	void Start()
	{
		tw = gameObject.GetComponent<TweenAlpha>();
	}
	
	private void OnClick()
	{
		cTutorial.TriggerCallback(cTutorial.Trigger.tap);
		
		if(cTutorial.currentDialog.nextStepTrigger1 == cTutorial.Trigger.tap ||
			cTutorial.currentDialog.nextStepTrigger2 == cTutorial.Trigger.tap)
		{
			allowFadeTrigger = false;
		}
	}
	
	private void FadeComplete()
	{ 
		if(tw != null && tw.to == 0)
		{
			if(allowFadeTrigger)
			{
				cTutorial.TriggerCallback(cTutorial.Trigger.fade);
			}
			else
				allowFadeTrigger = true;
		}
	} 
} 
