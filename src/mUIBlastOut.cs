/*
 * Shows or hides a UI object by moving its UIAnchor's vertical relative offset, with active
 * tracking which state was set last.
 */
using UnityEngine;

public class mUIBlastOut 
{
	UIAnchor anchor;
	TweenAnchor tween;
	public bool active;

	public mUIBlastOut (GameObject ui)
	{
		anchor = ui.GetComponent<UIAnchor> ();
		active = true;
		tween = ui.GetComponent<TweenAnchor> ();
	}

	public void Hide ()
	{
		active = false;
		// Hide also disables the object's TweenAnchor when it has one; Show only restores the
		// offset and doesn't re-enable it.
		anchor.relativeOffset.y = -40f;

		if (tween != null) {
			tween.enabled = false;
		}
	}

	public void Show ()
	{
		active = true;
		anchor.relativeOffset.y = -0.12f;

	}

	public void SetAnchorX (float x) 
	{
		anchor.relativeOffset.x = x;
	}

}
