/*
 * On click, tells cCoinLab that a dialog closed.
 */
using UnityEngine;

public class eDialogClosed : MonoBehaviour {
	void OnClick() {
		cCoinLab.DialogClosed();
	}
}
