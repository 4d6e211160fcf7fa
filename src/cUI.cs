/*
 * Switches the app between its main menu and the other screens, keeping the active screen in
 * shared static state. SetUI saves prefs, runs the closing screen's OnClose, applies any pending
 * redirect, restores the main menu when returning to it, and destroys the additively loaded kit
 * before loading the target scene. Most screens load their scene non-additively through
 * LoadSceneNonAdditive, which flags the main scene as unloaded so ShowMainMenu reloads it later.
 * The player editor and spawner load additively through a coroutine and hide the main menu
 * instead. Initialize must run first, because refs drives both the coroutines and the HUD
 * toggling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public static class cUI {
	public static pUIMainHudReferences mainHudRefs;
	public static AppstateHelper permanentRefs;
	public static GameObject activeKit;
	public static UI activeId;

	/// <summary>
	/// When this is not none, the next request for the main menu goes to this UI instead and the
	/// field is cleared, so a redirect fires only once.
	/// </summary>
	public static UI redirectOnCloseUI;

	// id of the ui object  
	public enum UI {
		none,
		mainMenu,
		grandWheel,
		coinLab,
		shop,
		playerEditor,
		spawner,
		prizeCabinet,
		options,
		quest
	}

	// used to prevent opening more than 1 ui at the same time
	public static bool openingUI = false;



	public static pUICommonReferences refs = null;

	public static void Initialize() {
		permanentRefs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
		refs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
		mainHudRefs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
	}

	// proper format of setting up a ui
	public static void SetUI(UI id) {
		cLoadingView.Show();
		gSimulation.tempTutorialId = gPlayer.data.tutorialId;
		// Only the main menu has the table loaded, so only leaving it saves the table.
		if (activeId == UI.mainMenu) {
			Debug.Log("saving prefs before scene switching......." + activeId);
			cPlayerPrefs.Save(true);
		} else {
			cPlayerPrefs.Save(false);
		}
		// handle onclose of the current ui
		switch(activeId) {
			case UI.grandWheel: cWheel.OnClose(); break;
			case UI.coinLab: cCoinLab.OnClose(); break;
			case UI.prizeCabinet: cPrizeCabinet.OnClose(); break;
			case UI.shop: cShop.OnClose(); break;
			case UI.playerEditor: cPlayerEditor.OnClose(); break;
			case UI.spawner: cDevSpawner.OnClose(); break;
			case UI.options: cOptions.OnClose(); break;
			case UI.quest: break;
		}	

		// For example, closing the shop with id = mainMenu and redirectOnCloseUI = coinLab loads
		// SceneCoinLab and leaves redirectOnCloseUI at none.
		if (id == UI.mainMenu && redirectOnCloseUI != UI.none) {
			id = redirectOnCloseUI;
			redirectOnCloseUI = UI.none;
		}

		// show the mainmenu when coming back from another ui
		if (id == UI.mainMenu && activeId != UI.mainMenu) {
			ShowMainMenu();
		}

		// destroy the active kit if there's any
		if (activeKit != null) {
			// Only LoadScene sets activeKit, so only the additive screens leave a kit for this
			// step to destroy.
			Object.Destroy(activeKit);
			activeKit = null;

			Resources.UnloadUnusedAssets();
		}


		switch (id) {
			case UI.grandWheel: LoadSceneNonAdditive("SceneWheel", UI.grandWheel);  activeId = UI.grandWheel; break;
			case UI.coinLab: NGUITools.SetActive(permanentRefs.ui3DLight, true); LoadSceneNonAdditive("SceneCoinLab", UI.coinLab);  activeId = UI.coinLab; break;
			case UI.prizeCabinet: NGUITools.SetActive(permanentRefs.ui3DLight, true); LoadSceneNonAdditive("ScenePrizes", UI.prizeCabinet);  activeId = UI.prizeCabinet; break;
			case UI.shop: LoadSceneNonAdditive("SceneShop", UI.shop);  activeId = UI.shop; break;
			case UI.options: LoadSceneNonAdditive("SceneOptions", UI.options); activeId = UI.options; break;
			case UI.quest: NGUITools.SetActive(permanentRefs.ui3DLight, true); LoadSceneNonAdditive("SceneQuest", UI.quest); activeId = UI.quest; break;
			case UI.playerEditor: 
				refs.StartCoroutine(LoadScene("ScenePlayerEditor", UI.playerEditor));  
				// activeId is set right away here and set again by the coroutine once loading
				// finishes.
				activeId = UI.playerEditor; break;
			case UI.spawner: 
				refs.StartCoroutine(LoadScene("SceneSpawner", UI.spawner));  
				activeId = UI.spawner; break;
		}
		// Prefs are loaded only when landing on the main menu. In tutorial mode, the tutorial id
		// captured at the start is then written back over whatever LoadPrefs left.
		if (activeId == UI.mainMenu) {
			cSettingsLoader.LoadPrefs();
			if (gPlayer.data.inTutorialMode) {
				gPlayer.data.tutorialId = gSimulation.tempTutorialId;
			}
		}
	}
	
	/// <summary>
	/// Runs as a coroutine on refs. After the additive load completes, the object named SceneGroup
	/// becomes the kit that SetUI destroys on the next switch, and the main menu is hidden rather
	/// than unloaded.
	/// </summary>
	public static IEnumerator LoadScene(string name, UI id) {
		
		
		AsyncOperation asynch = Application.LoadLevelAdditiveAsync(name);

		yield return asynch;
	
		
		activeKit = GameObject.Find("SceneGroup");
		activeId = id;

		HideMainMenu();
		
		
		
	}
	public static void LoadSceneNonAdditive(string name, UI id) {
		Application.LoadLevelAsync(name);
		// The flag makes ShowMainMenu reload SceneMain instead of just re-enabling the HUD
		// objects.
		gSimulation.mainSceneUnloaded = true;
	}

	#region main menu show/hide
	// just hide the mainmenu but dont destroy
	public static void HideMainMenu() {
		cHudDialogs.OnClose();
		NGUITools.SetActive(refs.uiMainHud, false);
		NGUITools.SetActive(refs.uiMainHudBlastOuts, false);
	}
	
	// just activate the mainmenu prefab
	public static void ShowMainMenu() {
		activeId = UI.mainMenu;
		// The main scene is reloaded if a non-additive screen replaced it; otherwise the hidden
		// HUD objects are re-enabled and cHud.OnOpen is called.
		if (gSimulation.mainSceneUnloaded) {
			Application.LoadLevelAsync("SceneMain");
			gSimulation.mainSceneUnloaded = false;
		} else {
			NGUITools.SetActive(refs.uiMainHud, true);
			NGUITools.SetActive(refs.uiMainHudBlastOuts, true);
			cHud.OnOpen();
		}
	}
	#endregion
	
	
	#region ui helpers
	public static void DeactivateList(List<GameObject> objs) {
		// Null entries are skipped, so lists may hold destroyed or unassigned objects.
		foreach (GameObject obj in objs) {
			if (obj != null) {
				NGUITools.SetActive(obj, false);
			}
		}
	}
	
	#endregion 
}
