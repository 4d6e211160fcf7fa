/*
 * Per-coin flags for magnet contact and sounds, plus its renderer and two materials.
 */
using UnityEngine;

public class pCoinState : MonoBehaviour 
{
	public bool touchingMagnet;
	public bool playLongDropSound;
	public bool canPlaySound;
	public Renderer rendererRef;
	public Material redMaterial;
	public Material regularMaterial;
}
