/*
 * On Awake, opens the wheel with this object. It then calls cWheel.Tick about once per second in
 * Update and SpinWheel every physics step.
 */
using UnityEngine;

public class eWheelSceneHelper : MonoBehaviour 
{
    float lastTickStamp;

    private void Awake()
    {
        cWheel.OnOpen(gameObject);
    }

	void Update ()
    {
        //update timer text
        if (Time.time - lastTickStamp > 1)
        {
            lastTickStamp = Time.time;
            cWheel.Tick();
        }
	}	

    void FixedUpdate()
    {
        cWheel.SpinWheel();
    }
}
