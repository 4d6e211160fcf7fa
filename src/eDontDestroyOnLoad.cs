using UnityEngine;

public class eDontDestroyOnLoad : MonoBehaviour {

	// Use this for initialization
	 void Awake () 
    {
        // Done in Awake so the object survives scene loads from the start.
        GameObject.DontDestroyOnLoad(gameObject);	
	}
	
}
