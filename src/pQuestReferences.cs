/*
 * Holds quest-mode UI roots and panels, two cameras, clouds and fireworks, and four islands
 * (cannon, shield, megadozer, tornado), each with an island object, a lock object and a tick
 * sprite.
 */
using UnityEngine;

public class pQuestReferences : MonoBehaviour 
{
	// interfaces
	public GameObject questUI;
	public GameObject questPanel;
	public GameObject questCardUI;
	public GameObject questCardPanel;
	
	/// <summary>
	/// jigsawCam is a UICamera component, while questPfxCam is a plain Unity Camera.
	/// </summary>
	public UICamera jigsawCam;
	public Camera questPfxCam;
	public GameObject clouds;
	public GameObject miniFireWorks;

	// quest cannon island
	public GameObject cannonIsland;
	public GameObject cannonLock;
	public UISprite cannonTick;
	
	// quest shield island
	public GameObject shieldIsland;
	public GameObject shieldLock;
	public UISprite shieldTick;

	// quest megadozer island
	public GameObject megaDozerIsland;
	public GameObject dozerLock;
	public UISprite dozerTick;
	
	// quest tornado island
	public GameObject TornadoIsland;
	public GameObject tornadoLock;
	public UISprite tornadoTick;

}
