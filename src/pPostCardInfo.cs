/*
 * Tags a GameObject with a postcard id for other code to read.
 */
using UnityEngine;

public class pPostCardInfo : MonoBehaviour
{
	public int postCardId;
}
