/*
 * Drives a shield rim glow by bouncing the material's _AllPower between botStr and topStr,
 * re-randomizing the speed within minSpeed to maxSpeed at each bounce. Two child particle systems
 * start and stop with the effect. Reset starts from zero glow. Stop zeroes the bounds, freezes
 * Update and halts the particles. Awake must run before Reset or Stop, since both use the particle
 * systems it finds by child name.
 */
using UnityEngine;

public class ShieldRimShade : MonoBehaviour
{
    private float startTime;
    private float speed;
    public float topStr = 2.0f;
    public float botStr = 0.5f;
    public float minSpeed = 2.0f;
    public float maxSpeed = 4.0f;
    public float materializeDelay = 0.5f;
    private float timeGoes;
    private bool timeGoesUp = true;
    private bool stopped;
    private ParticleSystem psLight;
    private ParticleSystem psStars;

    void Awake()
    {
        psLight = transform.FindChild("HolyShieldLight").GetComponent<ParticleSystem>();
        psStars = transform.FindChild("HolyShieldStars").GetComponent<ParticleSystem>();
    }

	public void Reset() 
    {
        topStr = 2.0f;
        botStr = 0.5f;
		startTime = Time.time;
        timeGoes = botStr;
        speed = Random.Range(minSpeed, maxSpeed);
		renderer.material.SetFloat("_AllPower", 0);
        stopped = false;
        psLight.Play();
        psStars.Play();
    }

    public void Stop()
    {
        topStr = 0.0f;
        botStr = 0.0f;
        stopped = true;
        renderer.material.SetFloat("_AllPower", 0);
        psLight.Stop();
        psStars.Stop();
    }

    void Update() 
    {
        if (stopped)
        {
            return;
        }

        if (topStr != 2.0f && Time.time - startTime > materializeDelay)
        {
            topStr = 2.0f;
            botStr = 0.5f;
        }

        // Crossing a bound reverses direction and picks a new speed. The value can overshoot by
        // one step, e.g. up to 0.06 past topStr at speed 3 and a 0.02 s frame.
        if (timeGoes > topStr)
        {
            timeGoesUp = false;
            RandomizeSpeed();
        }

        if (timeGoes < botStr)
        {
            timeGoesUp = true;
            RandomizeSpeed();
        }

        if (timeGoesUp)
        {
            timeGoes += Time.deltaTime * speed;
        }
        if (!timeGoesUp)
        {
            timeGoes -= Time.deltaTime * speed;
        }
		
		renderer.material.SetFloat("_AllPower", timeGoes);
    }

    void RandomizeSpeed()
    {
        speed = Random.Range(minSpeed, maxSpeed);
    }
}
