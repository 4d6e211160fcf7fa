/*
 * Runs the timed coin shield. LaunchShields shows six shield objects and two walls and stamps the
 * start, and Tick ends the shield once its duration passes. DeactivateShields hides the walls and
 * lets Tick hide the six shield objects two seconds later. A launchStamp of zero means no shield
 * is up. With the shield tier card revealed, launch also triples the dozer speeds and sets
 * cTable.isShieldRumble, and deactivation reverses both. Initialize must run first, since every
 * method uses its refs.
 */
using UnityEngine;
using System.Collections;

public static class cTableShields
{
		public static pInactiveReferences refs = null;
		private static float launchStamp = 0;
		private static float duration;

		private static float stopStamp = 0;
		/// <summary>
		/// Seconds the shield objects stay visible after deactivation before Tick hides them.
		/// </summary>
		private static float stopDuration = 2f;
		private static bool stopIt = false;

		/// <summary>
		/// Example: a dozer speed of 0.02 becomes 0.06 during the shield, and a limiter wait of 1
		/// becomes about 0.33.
		/// </summary>
		private const float dozerSpeedFactor = 3f;
		
		public static void Initialize()
		{
				refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
				refs.shieldLeft1.SetActive (false);
				refs.shieldLeft2.SetActive (false);
				refs.shieldLeft3.SetActive (false);
				refs.shieldRight1.SetActive (false);
				refs.shieldRight2.SetActive (false);
				refs.shieldRight3.SetActive (false);
				NGUITools.SetActiveSelf (refs.shieldLeftWall, false);
				NGUITools.SetActiveSelf (refs.shieldRightWall, false);
		}
		
		public static void Tick()
		{
				if (stopIt && Time.time - stopStamp > stopDuration) 
				{
						refs.shieldLeft1.SetActive (false);
						refs.shieldLeft2.SetActive (false);
						refs.shieldLeft3.SetActive (false);
						refs.shieldRight1.SetActive (false);
						refs.shieldRight2.SetActive (false);
						refs.shieldRight3.SetActive (false);
						stopIt = false;
				}

				// A zero stamp means no shield, so only the delayed hide above runs.
				if (launchStamp == 0) 
				{
						return;
				}

				if (Time.time - launchStamp > duration) 
				{
						DeactivateShields ();
						// Resetting to zero makes isShieldActive false and stops further expiry
						// checks.
						launchStamp = 0;
				}
		}
		
		public static void LaunchShields()
		{
				duration = cData.GetTimeForCoinShield ();
				Debug.Log ("shield...." + duration.ToString());

				launchStamp = Time.time;
				// Cancels a pending delayed hide so it does not switch off the new shields.
				stopIt = false;
				refs.shieldLeft1.SetActive (true);
				refs.shieldLeft2.SetActive (true);
				refs.shieldLeft3.SetActive (true);
				refs.shieldRight1.SetActive (true);
				refs.shieldRight2.SetActive (true);
				refs.shieldRight3.SetActive (true);

				refs.shieldLeft1.GetComponent<ShieldRimShade> ().Reset();
				refs.shieldLeft2.GetComponent<ShieldRimShade> ().Reset();
				refs.shieldLeft3.GetComponent<ShieldRimShade> ().Reset();
				refs.shieldRight1.GetComponent<ShieldRimShade> ().Reset();
				refs.shieldRight2.GetComponent<ShieldRimShade> ().Reset();
				refs.shieldRight3.GetComponent<ShieldRimShade> ().Reset();

				refs.shieldLeft1.GetComponent<ShieldPropRotate> ().Reset();
				refs.shieldLeft2.GetComponent<ShieldPropRotate> ().Reset();
				refs.shieldLeft3.GetComponent<ShieldPropRotate> ().Reset();
				refs.shieldRight1.GetComponent<ShieldPropRotate> ().Reset();
				refs.shieldRight2.GetComponent<ShieldPropRotate> ().Reset();
				refs.shieldRight3.GetComponent<ShieldPropRotate> ().Reset();
				
				cAudio.PlaySound (cAudio.Sound.coinShield);
				NGUITools.SetActiveSelf (refs.shieldLeftWall, true);
				NGUITools.SetActiveSelf (refs.shieldRightWall, true);

				if (cData.isCardRevealed (gSimulation.shieldTier)) 
				{
					cTable.isShieldRumble = true;
					gSimulation.dozerSpeed *= dozerSpeedFactor;
					gSimulation.dozerSpeedFast *= dozerSpeedFactor;
					gSimulation.dozerBackSpeed *= dozerSpeedFactor;
					gSimulation.limiterWaitTime /= dozerSpeedFactor;

					NGUITools.SetActive(refs.dozerGlow, true);
					NGUITools.SetActive(refs.dozerGlow1, true);
					NGUITools.SetActive(refs.dozerGlow2, true);
				}
		}

		public static bool isShieldActive ()
		{
			return (launchStamp != 0);
		}
		
		public static void DeactivateShields()
		{
				refs.shieldLeft1.GetComponent<ShieldRimShade> ().Stop ();
				refs.shieldLeft2.GetComponent<ShieldRimShade> ().Stop ();
				refs.shieldLeft3.GetComponent<ShieldRimShade> ().Stop ();
				refs.shieldRight1.GetComponent<ShieldRimShade> ().Stop ();
				refs.shieldRight2.GetComponent<ShieldRimShade> ().Stop ();
				refs.shieldRight3.GetComponent<ShieldRimShade> ().Stop ();

				refs.shieldLeftWall.GetComponent<ShieldWallMove>().Reset();
				refs.shieldRightWall.GetComponent<ShieldWallMove>().Reset();
				NGUITools.SetActiveSelf (refs.shieldLeftWall, false);
				NGUITools.SetActiveSelf (refs.shieldRightWall, false);
				stopIt = true;
				stopStamp = Time.time;

				// The card is checked again here, so speeds are divided back only if it is still
				// revealed.
				if (cData.isCardRevealed (gSimulation.shieldTier)) 
				{
					gSimulation.dozerSpeed /= dozerSpeedFactor;
					gSimulation.dozerSpeedFast /= dozerSpeedFactor;
					gSimulation.dozerBackSpeed /= dozerSpeedFactor;
					gSimulation.limiterWaitTime *= dozerSpeedFactor;

					NGUITools.SetActive(refs.dozerGlow, false);
					NGUITools.SetActive(refs.dozerGlow1, false);
					NGUITools.SetActive(refs.dozerGlow2, false);

				}
				// Cleared whether or not the card was revealed.
				cTable.isShieldRumble = false;
		}

		public static IEnumerator WaitAndDoQuake ()
		{
			// WaitForSeconds counts scaled game time, so under the stats timeScale of 60 the wait
			// is much shorter in real time. The coroutine must be started by a MonoBehaviour.
			yield return new WaitForSeconds (3f);
			cTable.DoCoinQuake ();
		}
}
