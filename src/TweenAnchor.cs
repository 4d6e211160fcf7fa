/*
 * NGUI tweener that lerps the Y relative offset of a child UIAnchor from "from" to "to" as the
 * tween factor runs from 0 to 1; e.g. factor 0.5 with 0 and 1 gives 0.5. Begin starts a tween from
 * the anchor's current offset to the given value.
 */
using UnityEngine;

/// <summary>
/// Tween the object's anchor.
/// </summary>

[AddComponentMenu("NGUI/Tween/Anchor")]
public class TweenAnchor : UITweener
{
	public float from;
	public float to;

	Transform mTrans;
	UIAnchor mAnchor;

	public float relativeY
	{
		get
		{
			return mAnchor.relativeOffset.y;
		}
		set
		{
			mAnchor.relativeOffset.y = value;
		}
	}

	void Awake ()
        {
            mAnchor = GetComponentInChildren<UIAnchor>();
        }

	override protected void OnUpdate (float factor, bool isFinished)
	{
		relativeY = Mathf.Lerp(from, to, factor);
	}

	static public TweenAnchor Begin (GameObject go, float duration, float relativeY)
	{
		TweenAnchor comp = UITweener.Begin<TweenAnchor>(go, duration);
		comp.from = comp.relativeY;
		comp.to = relativeY;
		return comp;
	}
}
