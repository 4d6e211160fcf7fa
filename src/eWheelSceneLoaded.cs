/*
 * On Awake, opens the wheel through cWheel.OnOpen with this object.
 */
using UnityEngine; 

public class eWheelSceneLoaded : MonoBehaviour 
{
	void Awake()
    {
        cWheel.OnOpen(gameObject);
    }
}
