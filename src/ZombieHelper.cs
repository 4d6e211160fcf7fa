using UnityEngine;
using System.Collections;
using System.Collections.Generic;
	
public class ZombieHelper : MonoBehaviour
{
    public GameObject pfx_zombie_smoke;
    public GameObject pfx_zombie_grab;
    public GameObject zombieWarning;
    /// <summary>
    /// Static, so all ZombieHelpers share it; one invasion runs at a time.
    /// </summary>
    static public bool busy = false;
	
	private List<GameObject> zombieCoins;
	
	/// <summary>
	/// Ignored while busy; otherwise plays sound and effect even for an empty list.
	/// </summary>
	public void Zombify(List<GameObject> inputZombieCoins)
	{
		if(busy == true)
		{
			//exit out if another zombie sound is playing - i.e. zombie invasion
            return;
		}
        cAudio.PlaySound(cAudio.Sound.zombies);

        Instantiate(pfx_zombie_grab, new Vector3(-2.82f, -0.66f, 2.77f), Quaternion.Euler(0f, 0f, 0f));
		
		zombieCoins = inputZombieCoins;
		if (zombieCoins.Count > 0)
		{
			StartCoroutine("HandleZombieCoins");
		}
	}
	
	IEnumerator HandleZombieCoins()
	{
		busy = true;
        // Iterates the caller's list by reference; changing it mid-run would throw.
        foreach (GameObject zombieCoin in zombieCoins)
        {
            if (zombieCoin == null)
            {
                //it is possible tapping meteor destroyed some coins
                continue;
            }
			//disable the collider on this coin!
			zombieCoin.GetComponent<MeshCollider>().enabled = false;
			
			Transform coinTransform = zombieCoin.transform;
			
			GameObject smokefx = (GameObject)Instantiate(pfx_zombie_smoke, coinTransform.position, Quaternion.Euler(0f, 0f, 0f));
			smokefx.transform.parent = zombieCoin.transform;
			
			// Destroyed 1.5 seconds later, so the smoke has time to play.
			Destroy(zombieCoin, 1.5f);
			
			// A tenth of a second between coins; ten coins take about one second.
			yield return new WaitForSeconds(0.1f);
		}
		busy = false;
		
		//we are good..show a warning dialog if not shown
		if(!gSimulation.isZombiedlgShownOnTap)
			cHudDialogs.ShowZombieDialog();
		
		// Cleared so the next invasion shows the dialog unless a tap sets it again.
		gSimulation.isZombiedlgShownOnTap = false;
	}
}
