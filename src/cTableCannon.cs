/*
 * Fires the table's two cannons in turn. Launch sets how many balls are left to fire, and as many
 * coins when the cannon tier card is revealed; Update, called each frame, spends them one shot per
 * fireDelay. Balls and coins share fireStamp, so a ball shot resets the timer before the coin
 * check runs, and coins go out only once the balls are used up. Each shot switches shootLeft and
 * kicks that cannon's mesh to its recoil position; Update puts it back after recoilDelay.
 * Initialize must run first, as every method reads the cached refs.
 */
using UnityEngine;

public static class cTableCannon
{
	private static pInactiveReferences refs = null;
	
	private static bool shootLeft = true;
	
	/// <summary>
	/// Seconds a cannon mesh stays at its recoil position after a shot.
	/// </summary>
	private static float recoilDelay = 0.05f;
	private static float leftRecoilStamp = 0;
	private static float rightRecoilStamp = 0;

	private static Vector3 leftOriginalPos = Vector3.zero;
	private static Vector3 rightOriginalPos = Vector3.zero;
		
	/// <summary>
	/// Local positions the meshes jump to on a shot, restored from the cached original positions.
	/// </summary>
	private static Vector3 leftRecoilPos = new Vector3(12.92909f,-5.866361f,-11.61481f);
	private static Vector3 rightRecoilPos = new Vector3(-10.68366f,-4.584135f,-10.31056f);
	private static bool leftRecoiled = false;
	private static bool rightRecoiled = false;
		
	public static int ballsLeft = 0;
	public static int coinsLeft = 0;
	private static float fireStamp = 0;
	/// <summary>
	/// Minimum seconds between shots, shared by balls and coins, so about three shots per second.
	/// </summary>
	private static float fireDelay = 0.33f;

	/// <summary>
	/// Coins leave at speed 5, balls at 25.
	/// </summary>
	private static float coinFireVelocityFactor = 5f;
	
	public static void Initialize()
	{
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
	
		leftOriginalPos = refs.cannonLeftMesh.transform.localPosition;
		rightOriginalPos = refs.cannonRightMesh.transform.localPosition;

		DisableAllFlares ();
	}

	public static void Update()
	{
		if (leftRecoiled && Time.time - leftRecoilStamp > recoilDelay) 
		{
			leftRecoiled = false;
			refs.cannonLeftMesh.transform.localPosition = leftOriginalPos;
		}
		if (rightRecoiled && Time.time - rightRecoilStamp > recoilDelay)
		{
			rightRecoiled = false;
			refs.cannonRightMesh.transform.localPosition = rightOriginalPos;
		}
		
		if (ballsLeft > 0 && Time.time - fireStamp > fireDelay)
		{
			Fire ();
		}

		// Coins also require the revealed card, checked again on every frame.
		if (coinsLeft > 0 && Time.time - fireStamp > fireDelay && cData.isCardRevealed(gSimulation.cannonTier))
		{
			DisableAllFlares();
			FireCoins ();
		}


	}

	public static void Launch()
	{
		ballsLeft = cData.GetBallsForCoinCannon ();

		// Without the revealed card, coinsLeft keeps its earlier value.
		if (cData.isCardRevealed(gSimulation.cannonTier)) 
		{
			coinsLeft = ballsLeft;
		}
	}

	public static void Fire()
	{
		fireStamp = Time.time;
		ballsLeft--;
		// Flares go out when the last ball leaves.
		if (ballsLeft == 0) 
		{
			DisableAllFlares();
		}

		Vector3 sourcePoint = Vector3.zero;
		Vector3 velocityDir = Vector3.zero;
		GameObject newBall = null;
		Vector3 pickTarget = Vector3.zero;
			
		if (shootLeft) 
		{
			sourcePoint = cTableCannon.refs.cannonLeftSource.transform.position;
			shootLeft = false;
			pickTarget = cTableCannon.refs.cannonLeftMax.transform.position;
			// The target x is random between the middle marker and the left limit, while y and z
			// come from the limit marker; the ball gets speed 25 toward it.
			pickTarget.x = UnityEngine.Random.Range(cTableCannon.refs.cannonMid.transform.position.x, pickTarget.x);
			newBall = (GameObject) GameObject.Instantiate(cTableCannon.refs.cannonMissile, sourcePoint, Quaternion.Euler (0, 0, 0));
			velocityDir = (pickTarget - sourcePoint).normalized * 25;
			cTableCannon.refs.cannonLeftMesh.transform.localPosition = cTableCannon.leftRecoilPos;		
			leftRecoilStamp = Time.time;
			leftRecoiled = true;
		}
		else 
		{
			sourcePoint = cTableCannon.refs.cannonRightSource.transform.position;
			shootLeft = true;
			pickTarget = cTableCannon.refs.cannonRightMax.transform.position;
			// Mirror of the left side, with x picked between the right limit and the middle.
			pickTarget.x = UnityEngine.Random.Range(pickTarget.x, cTableCannon.refs.cannonMid.transform.position.x);
			newBall = (GameObject) GameObject.Instantiate(cTableCannon.refs.cannonMissile, sourcePoint, Quaternion.Euler (0, 0, 0));
			velocityDir = (pickTarget - sourcePoint).normalized * 25;
			cTableCannon.refs.cannonRightMesh.transform.localPosition = cTableCannon.rightRecoilPos;		
			rightRecoilStamp = Time.time;
			rightRecoiled = true;
		}
		
		newBall.rigidbody.velocity = velocityDir;
		
		cAudio.PlaySound (cAudio.Sound.cannonShot);
		
		if (gPlayer.data.soundOn) 
		{
			Handheld.Vibrate ();
		}
	}

	public static void FireCoins()
	{
		fireStamp = Time.time;
		coinsLeft--;
		if (coinsLeft == 0)
		{
			DisableAllFlares();
		}
		
		Vector3 sourcePoint = Vector3.zero;
		Vector3 velocityDir = Vector3.zero;
		GameObject newBall = null;
		Vector3 pickTarget = Vector3.zero;
		
		if (shootLeft) 
		{
			sourcePoint = cTableCannon.refs.cannonLeftSource.transform.position;
			shootLeft = false;
			pickTarget = cTableCannon.refs.cannonLeftMax.transform.position;
			pickTarget.x = UnityEngine.Random.Range(cTableCannon.refs.cannonMid.transform.position.x, pickTarget.x);
			newBall = (GameObject) GameObject.Instantiate(cTableCannon.refs.coinSmall, sourcePoint, Quaternion.Euler (0, 0, 0));
			velocityDir = (pickTarget - sourcePoint).normalized * coinFireVelocityFactor;
			cTableCannon.refs.cannonLeftMesh.transform.localPosition = cTableCannon.leftRecoilPos;		
			leftRecoilStamp = Time.time;
			leftRecoiled = true;
			// The coin firing effect spawns at fixed world positions, one per side.
			GameObject.Instantiate(cTableCannon.refs.cannonCoinFireEffect, new Vector3(-0.75f, 1.75f, -1f), Quaternion.Euler (0, 0, 0));
		}
		else 
		{
			sourcePoint = cTableCannon.refs.cannonRightSource.transform.position;
			shootLeft = true;
			pickTarget = cTableCannon.refs.cannonRightMax.transform.position;
			pickTarget.x = UnityEngine.Random.Range(pickTarget.x, cTableCannon.refs.cannonMid.transform.position.x);
			newBall = (GameObject) GameObject.Instantiate(cTableCannon.refs.coinSmall, sourcePoint, Quaternion.Euler (0, 0, 0));
			velocityDir = (pickTarget - sourcePoint).normalized * coinFireVelocityFactor;
			cTableCannon.refs.cannonRightMesh.transform.localPosition = cTableCannon.rightRecoilPos;		
			rightRecoilStamp = Time.time;
			rightRecoiled = true;
			GameObject.Instantiate(cTableCannon.refs.cannonCoinFireEffect, new Vector3(-4.53f, 1.75f, -1f), Quaternion.Euler (70, 0, 0));
		}
		
		newBall.rigidbody.velocity = velocityDir;
		
		cAudio.PlaySound (cAudio.Sound.CannonCoinShoot);
		
		if (gPlayer.data.soundOn) 
		{
			Handheld.Vibrate ();
		}
	}

	public static void UpdateFlares (int karmaThreshold)
	{
		// Flares change only while the cannon is idle. Threshold 1 shows the level 3 flares, 2 the
		// level 2 flares, and any other value the level 1 flares.
		if (ballsLeft == 0 && coinsLeft == 0) 
		{
			DisableAllFlares ();
			if (karmaThreshold == 1) 
			{
				StartPFX(cTableCannon.refs.cannonFlareL3);
				StartPFX(cTableCannon.refs.cannonFlareR3);
			}
			else if (karmaThreshold == 2) 
			{
				StartPFX(cTableCannon.refs.cannonFlareL2);
				StartPFX(cTableCannon.refs.cannonFlareR2);
			}
			else
			{
				StartPFX(cTableCannon.refs.cannonFlareL1);
				StartPFX(cTableCannon.refs.cannonFlareR1);
			}
		}
	}

	public static void DisableAllFlares ()
	{
		StopPFX(cTableCannon.refs.cannonFlareL1);
		StopPFX(cTableCannon.refs.cannonFlareL2);
		StopPFX(cTableCannon.refs.cannonFlareL3);
		StopPFX(cTableCannon.refs.cannonFlareR1);
		StopPFX(cTableCannon.refs.cannonFlareR2);
		StopPFX(cTableCannon.refs.cannonFlareR3);
	}

	static void StartPFX(GameObject cannonFlare)
	{
		cannonFlare.GetComponent<ParticleSystem>().Play ();
	}
	
	static void StopPFX(GameObject cannonFlare)
	{
		// Passing true also stops child particle systems.
		cannonFlare.GetComponent<ParticleSystem>().Stop (true);
	}

}
