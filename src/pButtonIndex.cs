/*
 * Holds one integer index on a GameObject for other code to read.
 */
using UnityEngine;

public class pButtonIndex : MonoBehaviour 
{
	public int index;
}
