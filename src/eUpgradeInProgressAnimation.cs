using UnityEngine;

/// <summary>
/// On Start, gets the TweenRotation on this object and plays it forward once.
/// </summary>
public class eUpgradeInProgressAnimation : MonoBehaviour {


	TweenRotation tween;

	void Start() {
		tween = gameObject.GetComponent<TweenRotation>();
		Rotate();
	}

	void Rotate() {
		tween.Play(true);
	}
}
