using UnityEngine;

/// <summary>
/// Holds one cabinet slot's objects. There is a count label and a sell button for each of yellow,
/// blue and red, plus coin and buck labels and a neon background.
/// </summary>
public class pUIPrizeCabinetSlotReferences : MonoBehaviour {
	public UILabel countYellow;
	public UILabel countBlue;
	public UILabel countRed;
	public GameObject btnSellYellow;
	public GameObject btnSellBlue;
	public GameObject btnSellRed;
	public UILabel coinsLabel;
	public UILabel bucksLabel;
	public GameObject bgNeon;
}
