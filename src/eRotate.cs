using UnityEngine;

/// <summary>
/// While isPlay is set, spins the object around Vector3.back at speed per second. Start sets isPlay
/// to true.
/// </summary>
public class eRotate : MonoBehaviour {

	public float speed;
	public bool isPlay;
	void Start()
	{
		isPlay = true;
	}
	void FixedUpdate () {
		if (isPlay)
		transform.RotateAround(Vector3.back, speed * Time.deltaTime);
	}
}
