/*
 * On Awake, passes this object to cCoinLab.OnOpen.
 */
using UnityEngine;

public class eCoinLabSceneLoaded : MonoBehaviour {
	void Awake() {
		cCoinLab.OnOpen(gameObject);
	}
}
