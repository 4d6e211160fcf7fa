/*
 * After startDelay seconds from Start or Reset, eases the Y rotation toward rotTarget each physics
 * step by slerping a fraction Time.deltaTime × rotSpeed of the way. Reset snaps the rotation back
 * to defaultRotation and restarts the delay.
 */
using UnityEngine;
	
public class ShieldPropRotate : MonoBehaviour
{
	public float rotSpeed; 
	public float rotTarget;
	public float startDelay;
	public float startTime;
	public float defaultRotation;
	
	public void Start()
	{
		startTime = Time.time;
	}
	
	public void FixedUpdate()
	{
        if (transform.eulerAngles.y != rotTarget && Time.time - startTime > startDelay)
        {
            Quaternion target = Quaternion.Euler(transform.eulerAngles.x, rotTarget, transform.eulerAngles.z);
            transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * rotSpeed);
        }
    }
	
	public void Reset()
	{
		startTime = Time.time;
		
		transform.rotation = Quaternion.Euler(transform.eulerAngles.x, defaultRotation, transform.eulerAngles.z);
	}
}
