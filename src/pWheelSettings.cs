using UnityEngine;

/// <summary>
/// Holds Inspector-tunable wheel spin values. The peak and coast speeds are negative, each phase
/// has its own deceleration, and a further value sets the distance between audio ticks.
/// </summary>
public class pWheelSettings : MonoBehaviour {
	public float spinMaxSpeed = -550.0f;
	public float spinDecel = 90.0f;
	public float spinCoastSpeed = -60.0f;
	public float spinCoastDecel = 14.0f;

	public float spinAudioTickDistance = 22.0f;
}
