using UnityEngine;

/// <summary>
/// Gives an object a click handler that takes no action.
/// </summary>
public class eSpeedUpOK : MonoBehaviour {
	void OnClick() {
	}
}
