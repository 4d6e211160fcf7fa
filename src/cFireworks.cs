/*
 * Plays a timed burst of fireworks. Initialize must run first to load the three normal explosion
 * prefabs, and StartFireworks begins a 12-second show. Each TickFireWorks call spawns one random
 * explosion once the random delay has passed. Setting the quest flag before starting swaps in the
 * quest prefabs and a different spawn area, and StopFireworks restores the normal set.
 */
using UnityEngine;

using bribero;

public static class cFireworks{

	private static GameObject[] explosions = new GameObject[3];

	private static bool doFireworks;
	private static float randDelay;
	private static float lastStamp;
	private static float startTime;
	private static pFireworksReferences refs;

	public static bool isQuestFireWork = false;

	public static void Initialize()
	{
		refs = GameObject.Find("FireworksReferences").GetComponent<pFireworksReferences>();
		explosions[0] = refs.purpleFireworks;
		explosions[1] = refs.redFireworks;
		explosions[2] = refs.yellowFireworks;
	}

	public static void StartFireworks(){

		if(isQuestFireWork)
		{
			// The quest prefabs replace the normal ones until StopFireworks swaps them back.
			explosions[0]  = refs.purpleFireworksQuest;
			explosions[1] = refs.redFireworksQuest;
			explosions[2] = refs.yellowFireworksQuest;
		}

		doFireworks = true;
		startTime = Time.time;
	}

	public static void StopFireworks()
	{

		if(isQuestFireWork)
		{
			explosions[0]  = refs.purpleFireworks;
			explosions[1] = refs.redFireworks;
			explosions[2] = refs.yellowFireworks;
		}
		isQuestFireWork = false;
		doFireworks = false;
	}

	public static void TickFireWorks()
	{
		if(doFireworks)
		{
			// End fireworks after some time has passed.
			if(Time.time - startTime > 12){
				doFireworks = false;
				return;
			}

			if(Time.time - lastStamp > randDelay) {
				Vector3 pos;
				if(isQuestFireWork)
				{
					// Quest bursts keep z fixed at -1.5 and vary x and y, while table bursts keep
					// y at 1 and vary x and z.
					pos = new Vector3(UnityEngine.Random.Range(-1.8f,1.8f),UnityEngine.Random.Range(-3.5f,1.4f),-1.5f);
					UnityEngine.Object.Instantiate(explosions[UnityEngine.Random.Range(0,explosions.Length)],pos, Quaternion.Euler(0,0,0)); 
				}
				else
				{
					pos = new Vector3(UnityEngine.Random.Range(-4.6f,-0.9f),1f,UnityEngine.Random.Range(-2.5f,7.6f));
					UnityEngine.Object.Instantiate(explosions[UnityEngine.Random.Range(0,explosions.Length)],pos, Quaternion.Euler(0,0,0)); 
				}
				cAudio.PlaySound(cAudio.Sound.fireWork);
				// The next burst comes 0.2 to 0.8 seconds after this one.
				randDelay = UnityEngine.Random.Range(0.2f,0.8f);
				lastStamp = Time.time;
			}
		}
	}

}
