/*
 * Holds only an offerType value set on the component.
 */
using UnityEngine; 

public class eShowActionSheet : MonoBehaviour 
{
	public offerType type; 
	
} 
