using UnityEngine;

/// <summary>
/// Holds the prize cabinet screen's slot objects, scroll collider, drag camera, coin and buck
/// labels, and floating currency objects.
/// </summary>
public class pUIPrizeCabinetReferences : MonoBehaviour {
	public GameObject[] slots;
	public BoxCollider scrollDetector;
	public GameObject dragCamera;
	public UILabel coinsLabel;
	public UILabel bucksLabel;
	public GameObject floatingBucks;
	public GameObject floatingCoins;
}
