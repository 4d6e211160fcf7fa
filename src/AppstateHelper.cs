/*
 * Keeps one object alive across scene loads and runs app-wide timers and lifecycle handling.
 * Update runs the banker regen, the tutorial and, while automation is on, stats logging at most
 * about once a second; it ticks the coin lab every frame and handles the Escape key as the back
 * button. FixedUpdate ticks fireworks and spawns on each physics step. Pausing schedules
 * notifications and saves, and resuming re-initializes analytics and processes notifications.
 */
using UnityEngine;

public class AppstateHelper : MonoBehaviour {

    /// <summary>
    /// Time.time of the last one-second tick. It starts at 0, so the first tick fires once more
    /// than a second of game time has passed.
    /// </summary>
    float lastTickStamp;
	public GameObject LoadingUI;
	
	public GameObject ui3DLight;
	public GameObject uiLabNotification;

	public GameObject purchaseDlgGroup;
	public GameObject purchaseTxtError;
	public GameObject purchaseTxtInternet;
	public GameObject purchaseTxtSettings;
	public GameObject purchaseTxtLoginGoogle;
	public GameObject shopDlgBlocker;
	
	/// <summary>
	/// Static, so it outlives scene loads and records that a first instance already exists.
	/// </summary>
	private static bool created = false;

    void Awake() {

        // A second copy, from loading this scene again, goes, so the ticks run once a frame.
        if (created) {
            Destroy(gameObject);
            return;
        }
        created = true;
        DontDestroyOnLoad(gameObject);
    }

	void OnApplicationPause(bool paused)
	{
		if(paused)
		{
		   GamePaused();
		}
		else
		{
		   GameResumed();
		}
	}

	/// <summary>
	/// Notifications are not scheduled during the tutorial. Only the main menu saves, with true;
	/// any other screen saves nothing here.
	/// </summary>
	static void GamePaused() {
		Debug.Log("Game paused...");
		if (!gPlayer.data.inTutorialMode) {
			cNotifications.CreateNotifications();
		}
		if (cUI.activeId == cUI.UI.mainMenu) {
			cPlayerPrefs.Save(true);
		} else {

		}
	}

	static void GameResumed() {
		Debug.Log("game Resumed...");
		cChinaAnalytics.Initialize();

		if (!gPlayer.data.inTutorialMode) {

			/* Handle notifications. */
			cNotifications.ProcessNotifications();
			if (cUI.activeId == cUI.UI.mainMenu) {
				eMainSceneHelper.showWelcomeBackDialog ();
			}
		}
	}
	
	void Update() {
        // Gated on Time.time, so these run at most about once a second. With the stamp at 10.0,
        // the next tick comes on the first frame after 11.0.
        if (Time.time - lastTickStamp > 1.0f) {
            lastTickStamp = Time.time;
            cBanker.TickRegenCounter();
            cTutorial.Tick();
            // One stats row per cycle while the balancing automation runs.
            if (cStats.isAutomationOn && Time.time - cStats.cycleStamp >= cStats.cyclePeriod) {
                cStats.cycleStamp = Time.time;
                cStats.WriteStatsLine();
            }
        }
        // Runs on every frame, outside the one-second gate.
        cCoinLab.Tick();
		
		if( Input.GetKeyDown(KeyCode.Escape) ){
			Debug.Log("back button pressed......................");
			HandleBackbutton();
		}

		
	}
		
	void FixedUpdate() {
		cFireworks.TickFireWorks();
		cSpawner.TickSpawns();
	}
	
	/// <summary>
	/// Unlike a pause, this creates notifications even during the tutorial. It saves on every
	/// screen, passing true only on the main menu, and then quits.
	/// </summary>
	void HandleBackbutton()
	{
			cNotifications.CreateNotifications();

		if(cUI.activeId != cUI.UI.mainMenu)
		{			
			cPlayerPrefs.Save(false);
		}
		else{
			cPlayerPrefs.Save(true);
		}	
		Application.Quit();
	}
}
