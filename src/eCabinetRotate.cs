/*
 * Rocks the object back and forth around its local up axis, in steps of 0.3 times deltaTime each
 * physics step. OnEnable resets the yaw to defaultY.
 */
using UnityEngine;

public class eCabinetRotate : MonoBehaviour {

	/// <summary>
	/// Starts at 1, so the first forward leg turns only 1 unit. Every later leg turns 2 units, so
	/// the swing runs from defaultY minus 1 to defaultY plus 1.
	/// </summary>
	float amountRotated = 1f;
	bool rotateForward = true;
	public float defaultY = 180;
	void OnEnable()
	{
		Vector3 rotation = transform.localRotation.eulerAngles;
		rotation.y = defaultY;
		transform.localRotation = Quaternion.Euler(rotation);

	}
	void FixedUpdate () {
		float speed = 0.3f * Time.deltaTime;
		if (rotateForward)
		{
			if (amountRotated > 2f)
			{
				rotateForward = false;
				amountRotated = 0f;
			}
			
		}
		else
		{

			speed *= -1f;
			if (amountRotated  < -2f)
			{
				rotateForward = true;	
				amountRotated = 0f;
			}
			
		}
		amountRotated += speed;
		transform.RotateAroundLocal(Vector3.up,speed);
	}
}
