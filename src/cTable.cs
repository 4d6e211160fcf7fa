/*
 * Drives the coin table's timed effects from static state shared across calls. Tick runs portal
 * expiry, comet spawning and shake, and quake pulses on every call, and moves the dozer only while
 * the main menu UI is active. Methods such as DoCoinQuake, DoMegaDozer, ActivatePortal and
 * SpawnComet only set timestamps, counts and flags that those tick methods act on over later
 * calls. Initialize must run first, since it caches the collect zone sizes, the quake plate and
 * its collider, the original plate and camera positions and the dozer midpoint. While cStats
 * automation is on, the dozer loop also feeds coins and session figures into cStats.
 */
using UnityEngine;

public static class cTable
{
	public static pInactiveReferences refs = null;
	public static GameObject dozer = null;
	private static bool dozerForward = true;
	public static bool matchDozerPosition = false;

		//MegaDozer
	public static bool megaDozerOn = false;
	public static float megaDozerMax = 0;
	public static bool megaDozerGlowOn = false;
		
		//Portal
	public static bool portalEnabled = false;
	public static float portalStamp = 0;
	public static float portalExpiry = 0;
	public static GameObject portalPfx = null;
	private static float smallCollectX = 0;
	private static float smallCollectZ = 0;
	private static float bigCollectX = 0;
	private static float bigCollectZ = 0;

		//Comets
	private static Rigidbody quakePlate = null;
	private static BoxCollider quakeCollider = null;
	private static float cometStamp = 0;
	private static bool cometImpact = false;
	private static Vector3 plateOriginalPos = Vector3.zero;
	private static int cometSpawnCount = 0;
	private static float cometLastSpawn = 0;
	private static float randomSpawnWindow = 0;
	private static float tempKarma = 0;
		
		//Shields
	public static bool isShieldRumble = false;
		
		//Quake
	private static float freq = 5;
	private static float amplitude = 0.05f;
	private static float decay = 1;
	private static float quakeStamp = 0;
	private static float quakeDuration = 0;
	/// <summary>
	/// Starts true, so the first TickQuake call, with zero stamp and duration, switches it off and
	/// hides the quake presence object once Time.time exceeds zero.
	/// </summary>
	public static bool quakeOn = true;
	private static float quakePulseStamp = 0;
	private static Vector3 camOriginalPos = Vector3.zero;

		//Dozer
	private static int dozerPushCycle = 1;
	private static float dozerMidPointZ = 0;

		//Tornado
	public static bool tornadoOn = false;

	public static void Initialize (GameObject pDozer)
	{
		dozer = pDozer;
		
		if (refs == null) 
		{
			refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences> ();
		}
		// Small sizes come from the collect zone and big ones from the dead zone; the portal swaps
		// the collect zone's x and z between them.
		smallCollectX = refs.collectZone.transform.localScale.x;
		smallCollectZ = refs.collectZone.transform.localScale.z;
		bigCollectX = refs.deadZone.transform.localScale.x;
		bigCollectZ = refs.deadZone.transform.localScale.z;

		quakePlate = refs.quakePlate.GetComponent<Rigidbody> ();
		quakeCollider = refs.quakePlate.GetComponent<BoxCollider> ();
		plateOriginalPos = quakePlate.position;
		camOriginalPos = refs.cam.transform.position;

		// Example: a min of 0 and a max of 2 give a midpoint of 1.
		dozerMidPointZ = gSimulation.dozerMinPos + ((gSimulation.dozerMaxPos - gSimulation.dozerMinPos) / 2f);
	}

	public static void Tick()
	{
		if (refs == null) 
		{
			refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		}

		TickPortal ();
		TickComets ();
		TickQuake ();
		
		// The dozer moves only while the main menu UI is active; the other effects tick
		// regardless.
		if (cUI.activeId == cUI.UI.mainMenu) 
		{

					// Dozer
			TickDozer ();

		}
	}

	private static void TickQuake ()
	{
		if (quakeOn) 
		{
			if (Time.time - quakeStamp > quakeDuration) 
			{
				quakeOn = false;
				NGUITools.SetActiveSelf (refs.quakePresence, false);
				
			}
			else 
			{
				// Each pulse reuses the comet shake by restarting cometStamp. DoCoinQuake zeroes
				// quakePulseStamp, so the first pulse fires on the next tick.
				if (Time.time - quakePulseStamp > gSimulation.quakePulseInterval) 
				{
					cometStamp = Time.time;
					cometImpact = true;
					quakePulseStamp = Time.time;

					Vector3 spawnPos = Vector3.zero;
					spawnPos.y = 0;
					// Impact positions fall in x from -4.4 to -1.3 and z from -0.1 to 4.3, the
					// same area comets spawn over.
					spawnPos.x = -4.4f + (UnityEngine.Random.value * 3.1f);
					spawnPos.z = -0.1f + (UnityEngine.Random.value * 4.4f);
					GameObject.Instantiate(refs.pfx_groundImpact, spawnPos, Quaternion.Euler (0, 0, 0));
					
					if (gPlayer.data.soundOn) 
					{
						Handheld.Vibrate ();
					}
				}
			}
				
		}
	}

	public static void DoCoinQuake ()
	{
		quakeStamp = Time.time;
		quakeDuration = cData.GetQuakeDuration ();
		quakeOn = true;
		quakePulseStamp = 0;
		if (gPlayer.data.soundOn) 
		{
			NGUITools.SetActiveSelf (refs.quakePresence, true);
		}
		// The collider stays on until the shake in TickComets runs past one second and disables
		// it.
		quakeCollider.enabled = true;
	}

	public static void DoMegaDozer ()
	{
		megaDozerOn = true;
		megaDozerGlowOn = true;

		// With the dozer tier card revealed, the portal opens for 500 seconds, though TickDozer
		// cuts this to 2 seconds after the mega push ends.
		if (cData.isCardRevealed (gSimulation.dozerTier)) 
		{
			ActivatePortal (500);
		}
		
		cAudio.PlaySound (cAudio.Sound.megaDozer);

		// This push limit replaces dozerMaxPos in TickDozer until the dozer reaches it.
		megaDozerMax = cData.GetPushForMegaDozer(gPlayer.data.karma);

		NGUITools.SetActiveSelf (refs.dozerGlow, true);
		NGUITools.SetActiveSelf (refs.dozerGlow1, true);
		NGUITools.SetActiveSelf (refs.dozerGlow2, true);
	}

	public static void DoTornado ()
	{
		GameObject t = ((GameObject) GameObject.Instantiate (refs.tornado)).transform.FindChild("pfx_tornado").gameObject;
		eTornado et = t.GetComponent<eTornado> ();
		mTornado info = cData.GetTornadoInfo ();
		et.initializeTornado (info);
	}
	
	public static void TickComets ()
	{
		// Queued comets drop one at a time, each once the current random window has passed since
		// the last one.
		if (cometSpawnCount > 0)
		{
			if (Time.time - cometLastSpawn > randomSpawnWindow) 
			{
				cometSpawnCount--;
				
				Vector3 spawnPos = Vector3.zero;
				spawnPos.y = 11f;
				// spawn coin
				spawnPos.x = -4.4f + (UnityEngine.Random.value * 3.1f);
				spawnPos.z = -0.1f + (UnityEngine.Random.value * 4.4f);
				GameObject fallout = (GameObject) GameObject.Instantiate(cTable.refs.cometFall, spawnPos, Quaternion.Euler (0, 0, 0));
				cAudio.PlaySound (cAudio.Sound.cometCoin);

				cometLastSpawn = Time.time;
				cSpawner.RegisterSpawn (cTable.refs.coinTypeBurnt, fallout);

				if (cometSpawnCount > 0) 
				{
					// Waits 0.5 to 1 second before the next comet. After the last one the window
					// is zero, so a later batch starts on its next tick.
					randomSpawnWindow = 0.5f + (UnityEngine.Random.value * 0.5f);
				} 
				else 
				{
					randomSpawnWindow = 0f;
				}
			}
		}


		if (cometImpact)
		{
			float elapsedTime = Time.time - cometStamp;
			// Damped cosine shake: at t 0, z is 0.05; at t 0.1, cos is -1 and exp is about 1.105,
			// so z is about -0.045. The plate moves in y and z, the camera only in y.
			float z = amplitude * Mathf.Cos (freq * elapsedTime * 2f * Mathf.PI) / Mathf.Exp (decay * elapsedTime);
			quakePlate.MovePosition(plateOriginalPos + new Vector3 (0, z, z));
			cTable.refs.cam.transform.position = camOriginalPos + new Vector3 (0, z, 0);

			// After one second the plate and camera snap back and the collider is turned off.
			if (elapsedTime > 1)
			{
				cometImpact = false;
				cTable.refs.cam.transform.position = camOriginalPos;
				quakePlate.MovePosition(plateOriginalPos);
				quakeCollider.enabled = false;
			}
		}
	}

	public static void ActivatePortal (float expiry)
	{
		// Every call restarts the expiry from now, so a second call while open can lengthen or
		// shorten it; only the first call creates the effect.
		portalStamp = Time.time;
		portalExpiry = portalStamp + expiry;

		if (!portalEnabled) 
		{
			portalPfx = (GameObject) GameObject.Instantiate(refs.pfx_portal, Vector3.zero, Quaternion.Euler (0, 0, 0));
			portalEnabled = true;
			gSimulation.collectPortalCoins = true;

			refs.portalCollectZone.SetActive (true);
			refs.collectZone.transform.localScale = new Vector3 (bigCollectX, refs.collectZone.transform.localScale.y, bigCollectZ);
		}
	}

	public static void TickPortal ()
	{
		// Expiry reverses ActivatePortal: it hides the portal zone, destroys the effect and
		// restores the small collect zone size.
		if (portalEnabled && Time.time > portalExpiry) 
		{
			refs.portalCollectZone.SetActive (false);
			portalEnabled = false;
			gSimulation.collectPortalCoins = false;
			MonoBehaviour.Destroy (portalPfx);
			refs.collectZone.transform.localScale = new Vector3 (smallCollectX, refs.collectZone.transform.localScale.y, smallCollectZ);
		}
	}
	
	public static void TickDozer ()
	{
		// One-shot snap to the saved position; that tick does no other movement.
		if (matchDozerPosition) 
		{
			dozer.rigidbody.MovePosition (gPlayer.data.dozerPos);
			matchDozerPosition = false;
			return;
		}
		
		Vector3 dozerPos = dozer.rigidbody.position;
		float maxPushDistance = gSimulation.dozerMaxPos;

		// A mega push always goes forward, to megaDozerMax instead of the normal limit.
		if (megaDozerOn) 
		{
			maxPushDistance = megaDozerMax;
			dozerForward = true;
		}

		if (dozerForward && dozerPos.z >= maxPushDistance)
		{
			dozerForward = false;
			// At the end of the mega push, normal pushing resumes and any open portal expires 2
			// seconds later.
			if (megaDozerOn) 
			{
				megaDozerOn = false;
				portalExpiry = Time.time + 2;
			}
		}
		else if (!dozerForward && dozerPos.z <= gSimulation.dozerMinPos)
		{
			// At the back stop, the glow and camera FOV from the mega push are reset.
			if (megaDozerGlowOn) 
			{
				NGUITools.SetActiveSelf (refs.dozerGlow, false);
				NGUITools.SetActiveSelf (refs.dozerGlow1, false);
				NGUITools.SetActiveSelf (refs.dozerGlow2, false);
				megaDozerGlowOn = false;
				refs.cam.GetComponent<AnimateFOV> ().Reset ();
			}
			
			if (cTable.isShieldRumble) 
			{
				cAudio.PlaySound (cAudio.Sound.hyperDozer);
			}

			dozerForward = true;
			dozerPushCycle++;
			if (dozerPushCycle == 4)
			{
				dozerPushCycle = 1;
			}

		//Stats automation
			if (cStats.isAutomationOn)
			{
				// Out of coins at a back stop, the session is closed and offline time is added:
				// the regen limit times the offline rate, so a limit of 50 at rate 60 adds 3000.
				// Coins then refill to that limit. Up to four coins drop at fixed x positions,
				// each only while a coin remains.
				if (gPlayer.data.coins <= 0)
				{
					cStats.stats.netSessionLength += (Time.time - cStats.stats.lastSessionStart);
					cStats.stats.sessionCount++;
					cStats.stats.lastSessionStart = Time.time;

					var coinsToAdd = gEconomy.levels[gPlayer.data.level].coinRegenLimit;
					var rate = cData.GetOfflineRegenRate();

					cStats.stats.netOfflinePeriod += coinsToAdd * rate;
					cStats.stats.offlineCount++;
					gPlayer.data.coins = coinsToAdd;
				}
				Vector3 statsDropPos = Vector3.zero;
				statsDropPos.y = gSimulation.dropY;
				statsDropPos.z = -1.7f;
				statsDropPos.x = -3.9f;
					if (gPlayer.data.coins >= 1) cInput.StatsDrop (statsDropPos);
					statsDropPos.x = -3.1f;

					if (gPlayer.data.coins >= 1) cInput.StatsDrop (statsDropPos);
					statsDropPos.x = -2.4f;

					if (gPlayer.data.coins >= 1) cInput.StatsDrop (statsDropPos);
					statsDropPos.x = -1.6f;

					if (gPlayer.data.coins >= 1) cInput.StatsDrop (statsDropPos);
			}

		}
		
		
		// Speeds are added as a distance per call, without Time.deltaTime.
		Vector3 moveTo = Vector3.zero;
		if (dozerForward)
		{
			if (megaDozerOn) 
			{
				moveTo.z = gSimulation.megaDozerSpeed;
				refs.cam.GetComponent<AnimateFOV> ().ZoomIn ();
			}
			else if (dozerPushCycle == 3 && dozerPos.z > dozerMidPointZ)
			{
				// Only the third push in the cycle, and only past the midpoint, uses the fast
				// speed.
				moveTo.z = gSimulation.dozerSpeedFast;
			}
			else 
			{
				moveTo.z = gSimulation.dozerSpeed;
			}

		}
		else 
		{
			moveTo.z = -gSimulation.dozerBackSpeed;
			if (megaDozerGlowOn) 
			{
				refs.cam.GetComponent<AnimateFOV> ().ZoomOut ();
			}
		}

		dozer.rigidbody.MovePosition (dozerPos + moveTo);
		
		
	}

	public static void SpawnComet (int count)
	{
		// Counts add up, so overlapping calls queue more comets.
		cometSpawnCount += count;
	}

	public static void CometImpact ()
	{
		cometStamp = Time.time;
		cometImpact = true;
		// Starts one second of shake in TickComets, which then turns the collider off again.
		quakeCollider.enabled = true;

		if (gPlayer.data.soundOn) 
		{
			Handheld.Vibrate ();
		}
	}

	public static void PlayPortalFireWork (Vector3 pos)
	{
		cAudio.PlaySound (cAudio.Sound.portalSpark);
		GameObject.Instantiate (cTable.refs.portalCoinFirWork, new Vector3(pos.x, pos.y, pos.z), Quaternion.identity);
	}

	public static bool isCannonActive ()
	{
		// Active while either cannon balls or cannon coins remain.
		return (cTableCannon.ballsLeft > 0 || cTableCannon.coinsLeft > 0);
	}

	public static bool isMegaDozerActive ()
	{
		return megaDozerOn;
	}

	public static bool isQuakeOn ()
	{
		return quakeOn;
	}

	public static bool isShieldActive ()
	{
		return cTableShields.isShieldActive ();
	}

	public static bool isTornadoActive ()
	{
		return tornadoOn;
	}

	public static bool isPortalActive ()
	{
		return portalEnabled;
	}
}
