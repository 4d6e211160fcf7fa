/*
 * References to a notification dialog's group, welcome image, text and background.
 */
using UnityEngine;

public class pNotificationRefs : MonoBehaviour {

	public GameObject dialogGroup;
	public GameObject welcomeImage;
	public GameObject text;
	public GameObject bg;
}
