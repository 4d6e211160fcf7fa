/*
 * Each physics step, moves the object along its local X at xSpeed units per second until its world
 * x passes targetX in the direction of travel. Reset returns it to the position captured in Awake.
 */
using UnityEngine;

public class ShieldWallMove : MonoBehaviour 
{
	public float xSpeed;
	public float targetX;
	private Vector3 defaultPosition;
	
	void Awake()
	{
		defaultPosition = gameObject.transform.position;
	}
	
	void FixedUpdate () 
	{
		if(xSpeed < 0)
		{
			if(transform.position.x > targetX)
			{
				transform.Translate(new Vector3(xSpeed,0.0f,0.0f) * Time.deltaTime);
			}
		}
		else
		{
			if(transform.position.x < targetX)
			{
				transform.Translate(new Vector3(xSpeed,0.0f,0.0f) * Time.deltaTime);
			}
		}
	}
	
	public void Reset()
	{
		transform.position = defaultPosition;
	}
}
