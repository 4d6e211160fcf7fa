/*
 * Pulses the material's _AllPower value between minStrength and maxStrength at changeRate per
 * second. It starts at minStrength and rises; Reset restarts the cycle.
 */
using UnityEngine;

public class DozerGlow : MonoBehaviour 
{
	public float maxStrength = 3.0f;
	public float minStrength = 0.5f;
	public float changeRate = 2.0f;
	
	bool increasingStrength = true;
	float currentStrength;
		
	public void Start () 
	{
		Reset();
	}
	
	public void Reset()
	{
		renderer.material.SetFloat("_AllPower", minStrength);
		increasingStrength = true;
		currentStrength = minStrength;
	}

    void Update()
	{
		// Direction flips only after a bound has been passed, so the value can overshoot by one
		// frame's step, e.g. 3.0 + 2 × 0.02 = 3.04.
		if(increasingStrength && currentStrength > maxStrength)
		{
			increasingStrength = false;
		}
		if(!increasingStrength && currentStrength < minStrength)
		{
			increasingStrength = true;
		}
		
		if(increasingStrength)
		{
			currentStrength += Time.deltaTime * changeRate;
		}
		if(!increasingStrength)
		{
			currentStrength -= Time.deltaTime * changeRate;
		}
		renderer.material.SetFloat("_AllPower", currentStrength);
    }	
}
