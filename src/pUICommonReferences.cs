using UnityEngine;

/// <summary>
/// Holds shared HUD objects such as the main HUD, the 3D light, the lab notification and the
/// upgrade-in-progress animation.
/// </summary>
public class pUICommonReferences : MonoBehaviour {
	public GameObject uiMainHud;
	public GameObject uiMainHudBlastOuts;
	public GameObject ui3DLight;
	public GameObject uiLabNotification;
	public GameObject upgradeInProgressAnim;

}
