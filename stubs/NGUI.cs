// Stand-in for NGUI 2.x, the game's UI library (global namespace, as in a Unity project): widgets keep
// their text, sprite names and fill amounts; NGUITools acts on the objects; the tweens run their value
// over their duration in Update and then send callWhenFinished to eventReceiver. Nothing is drawn.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
	/// <summary>
	/// Does nothing in this stub, whereas NGUI adjusts the widget's position and scale to whole
	/// screen pixels here.
	/// </summary>
	public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	UIFont mFont;
	public string text { get; set; } = "";
	public UIFont font { get { return mFont ?? (mFont = new UIFont()); } set { mFont = value; } }
}

public class UISprite : UIWidget
{
	public string spriteName { get; set; } = "";
}

public class UIFilledSprite : UISprite
{
	public float fillAmount { get; set; } = 1f;
}

public class UITexture : UIWidget { }

/// <summary>A font whose glyphs are all one unit wide and high.</summary>
public class UIFont
{
	public enum SymbolStyle { None, Uncolored, Colored }
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
	{
		return new Vector2(text == null ? 0 : text.Length, 1);
	}
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial { get; set; }
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset;
}

public class UICamera : MonoBehaviour
{
	public LayerMask eventReceiverMask = -1;
	/// <summary>Receives the taps that hit no widget.</summary>
	public static GameObject fallThrough;
	public static RaycastHit lastHit;
}

public class UIPanel : MonoBehaviour
{
	/// <summary>
	/// Does nothing in this stub, whereas NGUI's UIPanel.Refresh rebuilds the panel's widgets and
	/// draw calls.
	/// </summary>
	public void Refresh() { }
}

public class UIDragCamera : MonoBehaviour { }

public class UIDraggableCamera : MonoBehaviour
{
	/// <summary>Ends any drag momentum; the stand-in has none.</summary>
	public void Stop() { }
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float factor;
	float direction = 1f;

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		enabled = true;
	}

	public void Reset()
	{
		factor = direction > 0 ? 0f : 1f;
		Sample(false);
	}

	void Update()
	{
		factor += duration > 0 ? direction * Time.deltaTime / duration : direction;
		bool finished = false;
		if (factor > 1f || factor < 0f)
		{
			if (style == Style.Loop) factor -= direction * (float)Math.Floor(Math.Abs(factor));
			else if (style == Style.PingPong) { factor = factor > 1f ? 2f - factor : -factor; direction = -direction; }
			else { factor = factor > 1f ? 1f : 0f; finished = true; }
		}
		Sample(finished);
		if (!finished) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this);
	}

	void Sample(bool finished)
	{
		float f = factor;
		switch (method)
		{
			case Method.EaseIn: f = 1f - (float)Math.Cos(f * Math.PI / 2); break;
			case Method.EaseOut: f = (float)Math.Sin(f * Math.PI / 2); break;
			case Method.EaseInOut: f = f - (float)(Math.Sin(2 * Math.PI * f) / (2 * Math.PI)); break;
		}
		OnUpdate(f, finished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
		comp.duration = duration;
		comp.factor = 0f;
		comp.direction = 1f;
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float f, bool isFinished) { transform.localScale = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f, bool isFinished) { transform.localRotation = Quaternion.Euler(from + (to - from) * f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float alpha { get; private set; } = 1f;
	protected override void OnUpdate(float f, bool isFinished)
	{
		alpha = from + (to - from) * f;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = alpha;
	}
}

public class TweenTransform : UITweener
{
	public Transform from, to;
	protected override void OnUpdate(float f, bool isFinished)
	{
		if (from == null || to == null) return;
		transform.position = from.position + (to.position - from.position) * f;
		transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, f);
		transform.localScale = from.localScale + (to.localScale - from.localScale) * f;
	}
}

public static class NGUITools
{
	/// <summary>Activates the object with all of its children, or deactivates the object.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) foreach (Transform child in go.transform) SetActive(child.gameObject, true);
		go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	/// <summary>A copy of prefab under parent, at the parent's origin and layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)UnityEngine.Object.Instantiate(prefab) : new GameObject();
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}
}
