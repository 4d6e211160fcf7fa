using UnityEngine;

/// <summary>
/// On click, asks cCoinLab to speed up the slot given by pButtonIndex.
/// </summary>
public class eSpeedUpBtnClicked : MonoBehaviour {
	void OnClick() {
		int index = gameObject.GetComponent<pButtonIndex>().index;
		cCoinLab.DoSpeedUp(index);
	}
}
