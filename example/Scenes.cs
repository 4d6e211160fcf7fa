// The scenes and prefabs that the Unity project would hold, built as its inspector would: each object
// that the code looks up, with the components it reads, and each public reference field filled with a
// new child named after the field. There is no art: objects are placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Scene names handed to Engine.AddScene in Register. Cabinet and Lab carry scene names that
	/// differ from the constants' own names. Table names the main scene's table root object, not a
	/// scene.
	/// </summary>
	public const string Loading = "SceneLoading";
	public const string Main = "SceneMain";
	public const string Spawner = "SceneSpawner";
	public const string PlayerEditor = "ScenePlayerEditor";
	public const string BillingTest = "SceneBillingTest";
	public const string Wheel = "SceneWheel";
	public const string Cabinet = "ScenePrizes";
	public const string Lab = "SceneCoinLab";
	public const string Shop = "SceneShop";
	public const string Quest = "SceneQuest";
	public const string Options = "SceneOptions";
	public const string Table = "Table";
	/// <summary>
	/// The layer index given to the drop zone built in BuildMain.
	/// </summary>
	const int DropLayer = 10;

	/// <summary>
	/// Registers one builder for each scene constant except Table. It then builds the objects kept
	/// in Engine.resources: four quest cards and the quest card bottom bar.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene(Loading, BuildLoading);
		Engine.AddScene(Main, BuildMain);
		Engine.AddScene(Spawner, () => Obj("SceneGroup", null, typeof(eSpawnerSceneLoad)));
		// The editor scene is a root carrying its load handler, with a filled references child
		// under it.
		Engine.AddScene(PlayerEditor, () => Fill(Add<pUIPlayerEditorReferences>(Obj("SceneGroup", null, typeof(eEditorSceneLoaded)), "UIPlayerEditorReferences")));
		Engine.AddScene(BillingTest, BuildBillingTest);
		Engine.AddScene(Wheel, BuildWheel);
		Engine.AddScene(Cabinet, BuildCabinet);
		Engine.AddScene(Lab, BuildLab);
		// The shop's references are filled with a TweenScale on dlgGroup, and then only dlgGroup
		// is hidden; the root and the other children stay active.
		Engine.AddScene(Shop, () => Inactive(Screen<pUIShopReferences>("SceneShop", typeof(eShopSceneHelper), "UIShopReferences", f => f == "dlgGroup" ? Types(typeof(TweenScale)) : null).dlgGroup));
		Engine.AddScene(Quest, BuildQuest);
		Engine.AddScene(Options, BuildOptions);
		// Each card is keyed by its own name. The next line adds a lower-case key for the same
		// tornado object, so both keys return one instance.
		foreach (string card in new[] { "Cannon", "Shield", "Dozer", "Tornado" }) Engine.resources[card] = QuestCard(card);
		Engine.resources["tornado"] = Engine.resources["Tornado"];
		// Add builds through Obj, not Part, so the flag is raised and lowered here by hand around
		// the bottom bar.
		Engine.buildingAssets = true;
		Engine.resources["QuestCardBottomBar"] = Fill(Add<pQuestCardBottomBarReferences>(null, "QuestCardBottomBar"));
		Engine.buildingAssets = false;
	}

	// ------------------------------------------------------------------ helpers

	static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		// A null parent leaves the object at the scene root. Components are added in the order
		// given.
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// Returns the component rather than the object, so callers reach the object through its
	/// gameObject.
	/// </summary>
	static T Add<T>(GameObject parent, string name) where T : Component
	{
		return Obj(name, parent, typeof(T)).GetComponent<T>();
	}

	/// <summary>
	/// Fills each empty public reference field of refs with a child named after the field that
	/// carries the field's type and the extra components the code reads from it.
	/// </summary>
	static GameObject Fill(Component refs, Func<string, Type[]> extras = null)
	{
		// Only public instance fields declared on the references type itself are visited, so
		// inherited fields stay untouched, unlike in Prefabs.
		foreach (FieldInfo f in refs.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			// The extras callback is asked once per field name; a null answer means no extra
			// components.
			Type[] more = (extras == null ? null : extras(f.Name)) ?? new Type[0];
			object value = f.GetValue(refs);
			// AudioClip and Material fields are replaced even when already set, so every Fill call
			// gives them new objects named after the field.
			if (f.FieldType == typeof(AudioClip)) f.SetValue(refs, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(Material)) f.SetValue(refs, new Material { name = f.Name });
			else if (f.FieldType == typeof(List<GameObject>) && value == null) f.SetValue(refs, new List<GameObject>());
			else if (f.FieldType.IsArray && value != null && typeof(Component).IsAssignableFrom(f.FieldType.GetElementType()) == false)
			{
				Array array = (Array)value;
				for (int i = 0; i < array.Length; i++) if (array.GetValue(i) == null) array.SetValue(Obj(f.Name + i, refs.gameObject, more), i);
			}
			else if (f.FieldType == typeof(GameObject) && value == null) f.SetValue(refs, Obj(f.Name, refs.gameObject, more));
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && value == null)
				f.SetValue(refs, Obj(f.Name, refs.gameObject, new[] { f.FieldType }.Concat(more).ToArray()).GetComponent(f.FieldType));
		}
		return refs.gameObject;
	}

	/// <summary>
	/// Lets the extras lambdas return a Type array written inline.
	/// </summary>
	static Type[] Types(params Type[] types) { return types; }

	/// <summary>
	/// Returns its argument so that hiding can wrap a build, as with the portal collect zone.
	/// </summary>
	static GameObject Inactive(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	// ------------------------------------------------------------------ prefabs

	static GameObject Prefab(string name, string tag, params Type[] components)
	{
		// Built through Part with no parent, so each prefab is a root object made while
		// Engine.buildingAssets is raised, and is then tagged.
		GameObject go = Part(null, name, components);
		go.tag = tag;
		return go;
	}

	static GameObject Part(GameObject prefab, string name, params Type[] components)
	{
		// The flag is raised only around this one Obj call and is false after it returns, whatever
		// it was before.
		Engine.buildingAssets = true;
		GameObject go = Obj(name, prefab, components);
		Engine.buildingAssets = false;
		return go;
	}

	static GameObject Coin(string name, string tag, pInactiveReferences inactives)
	{
		// Each coin prefab carries physics, its state, a landing handler and a float-away
		// component that starts disabled.
		GameObject coin = Prefab(name, tag, typeof(Rigidbody), typeof(MeshCollider), typeof(pCoinState), typeof(eCoinLand), typeof(CoinFloatAway));
		coin.GetComponent<CoinFloatAway>().enabled = false;
		pCoinState state = coin.GetComponent<pCoinState>();
		// The visible mesh is a child named Coin whose Renderer the state keeps. The two materials
		// are read from inactives, so they must exist before any coin is built.
		state.rendererRef = Part(coin, "Coin", typeof(Renderer)).GetComponent<Renderer>();
		state.redMaterial = inactives.mat_red_coin;
		state.regularMaterial = inactives.mat_regular_coin;
		return coin;
	}

	static List<GameObject> Prizes(int id, string name)
	{
		List<GameObject> list = new List<GameObject>();
		for (int color = 0; color < 3; color++)
		{
			// One prefab per colour index 0 to 2, suffixed a, b or c. For example, Prizes(1,
			// "candy") yields 1_candy_a, 1_candy_b and 1_candy_c, all with id 1 and with colours
			// 0, 1 and 2.
			GameObject prize = Prefab(id + "_" + name + "_" + "abc"[color], gConstants.kTagPrize, typeof(Rigidbody), typeof(MeshCollider), typeof(pOriginalPrizeState), typeof(PrizeFloatAway));
			prize.GetComponent<PrizeFloatAway>().enabled = false;
			prize.GetComponent<pOriginalPrizeState>().id = id;
			prize.GetComponent<pOriginalPrizeState>().color = color;
			Part(prize, "Model", typeof(Renderer));
			list.Add(prize);
		}
		return list;
	}

	/// <summary>Sets each empty GameObject field that which selects to a new prefab named after it.</summary>
	static void Prefabs(Component refs, Func<string, bool> which)
	{
		// Visits public fields, inherited ones included. Only GameObject fields that are still
		// null and accepted by which are replaced. The new objects are untagged root prefabs, not
		// children, so calling this before Fill stops Fill from making those fields children.
		foreach (FieldInfo f in refs.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(refs) == null && which(f.Name)) f.SetValue(refs, Prefab(f.Name, "Untagged"));
	}

	// ------------------------------------------------------------------ loading scene

	static void BuildLoading()
	{
		// The permanent UI root carries AppstateHelper. Its lab notification child is given
		// pLabNotifications so that it can be filled in turn.
		GameObject permanent = Obj("permanentUI", null, typeof(AppstateHelper));
		Fill(permanent.GetComponent<AppstateHelper>(), f => f == "uiLabNotification" ? Types(typeof(pLabNotifications)) : null);
		AppstateHelper app = permanent.GetComponent<AppstateHelper>();
		// This second Fill works on the notification's own references, which exist only once the
		// first Fill has made that child.
		Fill(app.uiLabNotification.GetComponent<pLabNotifications>());
		Inactive(app.uiLabNotification);
		Inactive(app.purchaseDlgGroup);
		Inactive(app.shopDlgBlocker);

		// cAudio finds this object by the name AudioReferences and plays through its AudioSource.
		// It reads each clip from the field named after the Sound, and Fill gives every AudioClip
		// field a clip named after it.
		pAudioReferences audio = Add<pAudioReferences>(permanent, "AudioReferences");
		audio.gameObject.AddComponent<AudioSource>();
		Fill(audio);
		// BGMusicQuest is a component field, so Fill made it a child object; that child starts
		// hidden.
		Inactive(audio.BGMusicQuest.gameObject);

		pTutorialReferences tutorial = Add<pTutorialReferences>(permanent, "TutorialReferences");
		// Extra components per tutorial part name; unlisted names get only the field's own type.
		Fill(tutorial, f =>
		{
			switch (f)
			{
				case "bg": return Types(typeof(BoxCollider), typeof(eTutorialTapped), typeof(TweenAlpha));
				case "arrow": return Types(typeof(TweenAlpha), typeof(TweenPosition));
				case "text": return Types(typeof(UILabel), typeof(TweenAlpha));
				case "skip": return Types(typeof(BoxCollider), typeof(TweenAlpha));
				case "skipBarFill": return Types(typeof(UIFilledSprite), typeof(TweenAlpha));
				case "inProgress": return Types(typeof(TweenScale), typeof(TweenAlpha));
				case "imgWelcome": case "imgComplete": case "stroke": case "skipBarBase": case "skipBarShine": case "tapHere": return Types(typeof(TweenAlpha));
				default: return null;
			}
		});
		// The background fade is pointed back at bg, with FadeComplete as the method to call when
		// it finishes.
		TweenAlpha bgFade = tutorial.bg.GetComponent<TweenAlpha>();
		bgFade.eventReceiver = tutorial.bg;
		bgFade.callWhenFinished = "FadeComplete";
		// Every child Fill made, except tutorialSet itself, is moved under tutorialSet.
		foreach (Transform child in tutorial.transform)
			if (child.gameObject != tutorial.tutorialSet) child.parent = tutorial.tutorialSet.transform;
		// These parts start hidden. They exist because Fill makes a child for every null
		// GameObject field.
		foreach (GameObject hidden in new[] { tutorial.dialogGroup, tutorial.skipConfirmBg, tutorial.skipConfirmCancel, tutorial.skipConfirmOk, tutorial.skipConfirmBlocker, tutorial.inProgress })
			Inactive(hidden);

		// Root objects with no references to fill.
		Obj("MMSDKCallbacks", null, typeof(MMSDKCallbacks));
		Obj("WeChatSDK", null, typeof(cWeChatSDK));
		Obj("Loading", null, typeof(eLoadingSceneHelper));
	}

	// ------------------------------------------------------------------ main scene

	static void BuildMain()
	{
		// The materials come first because Coin copies them into each coin's state.
		pInactiveReferences inactives = Add<pInactiveReferences>(null, "InactiveReferences");
		inactives.mat_red_coin = new Material { name = "mat_red_coin" };
		inactives.mat_regular_coin = new Material { name = "mat_regular_coin" };
		// One coin prefab per type, each with its own name and tag constant.
		inactives.coinSmall = Coin(gConstants.pfCoinTypeBasic, gConstants.kTagSmallCoin, inactives);
		inactives.coinTypeBonus = Coin(gConstants.pfCoinTypeBonus, gConstants.kTagBonusCoin, inactives);
		inactives.coinTypeXP = Coin(gConstants.pfCoinTypeXP, gConstants.kTagXPCoin, inactives);
		inactives.coinTypeMagnet = Coin(gConstants.pfCoinTypeMagnet, gConstants.kTagMagnetCoin, inactives);
		// The magnet coin gets two trigger spheres as children, each with its own handler.
		Part(inactives.coinTypeMagnet, "MagnetPull", typeof(eMagnetPull), typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		Part(inactives.coinTypeMagnet, "MagnetInner", typeof(eMagnetInner), typeof(SphereCollider)).GetComponent<SphereCollider>().isTrigger = true;
		inactives.coinTypeKarma = Coin(gConstants.pfCoinTypeKarma, gConstants.kTagKarmaCoin, inactives);
		inactives.coinTypeBlitz = Coin(gConstants.pfCoinTypeBlitz, gConstants.kTagBlitzCoin, inactives);
		inactives.coinTypeComet = Coin(gConstants.pfCoinTypeComet, gConstants.kTagCometCoin, inactives);
		inactives.coinTypeSidePortal = Coin(gConstants.pfCoinTypeSidePortal, gConstants.kTagPortalCoin, inactives);
		inactives.coinTypePrize = Coin(gConstants.pfCoinTypePrize, gConstants.kTagPrizeCoin, inactives);
		inactives.coinTypePremium = Coin(gConstants.pfCoinTypePremium, gConstants.kTagPremiumCoin, inactives);
		inactives.coinTypeJoker = Coin(gConstants.pfCoinTypeJoker, gConstants.kTagJokerCoin, inactives);
		inactives.coinTypeBurnt = Coin(gConstants.pfCoinTypeBurnt, gConstants.kTagBurntCoin, inactives);
		inactives.spinToken = Prefab(gConstants.pfSpinToken, gConstants.kTagSpinToken, typeof(Rigidbody), typeof(MeshCollider));
		inactives.cometFall = Prefab("CometFall", gConstants.kTagBurntCoin, typeof(Rigidbody), typeof(MeshCollider), typeof(eCometLand));
		inactives.cannonMissile = Prefab("CannonMissile", "Untagged", typeof(Rigidbody));
		inactives.tornado = Prefab("Tornado", "Untagged");
		// The tornado prefab's effect child holds eTornado. Its pushCollider is a sibling child
		// carrying a BoxCollider.
		eTornado tornado = Part(inactives.tornado, "pfx_tornado", typeof(eTornado), typeof(SphereCollider)).GetComponent<eTornado>();
		tornado.pushCollider = Part(inactives.tornado, "pushCollider", typeof(BoxCollider));
		string[] prizeNames = { "candy", "puppy", "boomBox", "chocolates", "penguin", "clock", "panda", "car", "monkey", "jester" };
		string[] listNames = { "prizeOne", "prizeTwo", "prizeThree", "prizeFour", "prizeFive", "prizeSix", "prizeSeven", "prizeEight", "prizeNine", "prizeTen" };
		// The ten prize list fields are set by name through reflection, and index i gets prize id
		// i + 1. For example, prizeThree holds Prizes(3, "boomBox"). Both name arrays must hold
		// ten entries.
		for (int i = 0; i < 10; i++) typeof(pInactiveReferences).GetField(listNames[i]).SetValue(inactives, Prizes(i + 1, prizeNames[i]));

		// The table root holds the physics pieces and the zones.
		GameObject table = Obj(Table, null);
		inactives.quakePlate = Obj("quakePlate", table, typeof(Rigidbody), typeof(BoxCollider));
		inactives.dozer = Obj("dozer", table, typeof(Rigidbody));
		// The dozer starts on x -2.8, the centre line the collector, input camera and drop zone
		// also use, at its minimum z.
		inactives.dozer.transform.position = new Vector3(-2.8f, 0, gSimulation.dozerMinPos);
		inactives.cam = Obj("cam", null, typeof(Camera), typeof(AnimateFOV));
		inactives.portalCollectZone = Inactive(Obj("portalCollectZone", table, typeof(BoxCollider), typeof(ePortalCoinCollected)));
		inactives.portalCollectZone.GetComponent<BoxCollider>().isTrigger = true;
		inactives.zombieHelper = Obj("zombieHelper", null, typeof(ZombieHelper));
		ZombieHelper zombies = inactives.zombieHelper.GetComponent<ZombieHelper>();
		zombies.pfx_zombie_smoke = Prefab("pfx_zombie_smoke", "Untagged");
		zombies.pfx_zombie_grab = Prefab("pfx_zombie_grab", "Untagged");
		Fill(zombies);
		// The collector is 5.6 wide about x -2.8, so it spans x -5.6 to 0. Each gutter is 1 wide,
		// centred at -6.1 and 0.5, covering -6.6 to -5.6 and 0 to 1, so the gutters meet the
		// collector's edges.
		Zone("Collector", table, typeof(eObjectCollected), new Vector3(-2.8f, -1f, 6.5f), new Vector3(5.6f, 1f, 1f));
		Zone("LeftGutter", table, typeof(cDeadZone), new Vector3(-6.1f, -1f, 3f), new Vector3(1f, 1f, 8f));
		Zone("RightGutter", table, typeof(cDeadZone), new Vector3(0.5f, -1f, 3f), new Vector3(1f, 1f, 8f));
		// Find looks only at the table's direct children, so the collector must keep this name and
		// this parent.
		inactives.collectZone = table.transform.Find("Collector").gameObject;
		inactives.deadZone = Obj("deadZone", table);
		inactives.deadZone.transform.localScale = new Vector3(7f, 1f, 2f);
		// The effect and firework fields become separate root prefabs here, before Fill can make
		// them children.
		Prefabs(inactives, f => f.StartsWith("pfx_") || f == "postCard" || f == "portalCoinFirWork" || f == "cannonCoinFireEffect");
		// Tests run in order. A shield field ending in Wall fails the first test and gets
		// ShieldWallMove.
		Fill(inactives, f =>
		{
			if (f.StartsWith("shield") && !f.EndsWith("Wall")) return Types(typeof(Renderer), typeof(ShieldRimShade), typeof(ShieldPropRotate));
			if (f.EndsWith("Wall")) return Types(typeof(ShieldWallMove));
			if (f.StartsWith("cannonFlare")) return Types(typeof(ParticleSystem));
			if (f.StartsWith("dozerGlow")) return Types(typeof(Renderer), typeof(DozerGlow));
			return null;
		});
		// After Fill, shield, dozer glow and quake presence objects are detached to the scene
		// root. Dozer glow and quake presence are also hidden, and each shield piece that is not a
		// wall gets two particle children.
		foreach (FieldInfo f in typeof(pInactiveReferences).GetFields())
		{
			// The power-ups' pieces stand on their own in the scene, so that `screen` shows them raised.
			GameObject part = f.GetValue(inactives) as GameObject;
			if (f.Name.StartsWith("shield") || f.Name.StartsWith("dozerGlow") || f.Name == "quakePresence") part.transform.parent = null;
			if (f.Name.StartsWith("dozerGlow") || f.Name == "quakePresence") Inactive(part);
			if (f.Name.StartsWith("shield") && !f.Name.EndsWith("Wall"))
			{
				Obj("HolyShieldLight", part, typeof(ParticleSystem));
				Obj("HolyShieldStars", part, typeof(ParticleSystem));
			}
		}

		// Every null GameObject field of the fireworks references becomes a root prefab.
		Prefabs(Add<pFireworksReferences>(null, "FireworksReferences"), f => true);

		pUICommonReferences common = Add<pUICommonReferences>(null, "UICommonReferences");
		Fill(common, f => f == "uiMainHudBlastOuts" ? Types(typeof(pBlastOutReferences)) : null);
		// Containers get UIAnchor and counters get UILabel. This Fill relies on the one above
		// having made the blast-outs child.
		Fill(common.uiMainHudBlastOuts.GetComponent<pBlastOutReferences>(), f =>
			f.EndsWith("Container") ? Types(typeof(UIAnchor)) : f.EndsWith("Counter") ? Types(typeof(UILabel)) : null);

		pUIMainHudReferences hud = Add<pUIMainHudReferences>(null, "UIMainHudReferences");
		// Tests run in order. For example, a karmaBtn name ending in Disabled gets the Disabled
		// set, not the button set.
		Fill(hud, f =>
		{
			if (f == "starOff") return Types(typeof(TweenScale));
			if (f == "counter_Glow" || f == "tapHere" || f == "karmaBlink") return Types(typeof(TweenAlpha));
			if (f.StartsWith("plusOne")) return Types(typeof(UIAnchor), typeof(ePlusOneUpdate));
			if (f.StartsWith("karmaFill") && f.EndsWith("Obj")) return Types(typeof(UIFilledSprite));
			if (f.EndsWith("Disabled")) return Types(typeof(UIAnchor), typeof(UISprite));
			if (f.StartsWith("karmaBtn") && !f.EndsWith("Bg")) return Types(typeof(UIAnchor), typeof(UIImageButton), typeof(BoxCollider), typeof(eKarmaClicked));
			if (f == "karmaPotionBtnCount") return Types(typeof(UILabel));
			return null;
		});

		pUIHudDialogReferences dialogs = Add<pUIHudDialogReferences>(null, "UIHudDialogReferences");
		// Any name containing Group or starting with dlg gets TweenScale. The loop below uses that
		// component to decide what starts hidden.
		Fill(dialogs, f =>
		{
			if (f.Contains("Group") || f.StartsWith("dlg")) return Types(typeof(TweenScale));
			if (f == "levelUpCount") return Types(typeof(UILabel));
			if (f == "recipeCoin") return Types(typeof(UISprite));
			if (f == "OfflineRegenLabel") return Types(typeof(UIAnchor));
			if (f.StartsWith("instantKarma") && f.EndsWith("Btn")) return Types(typeof(UIImageButton));
			return null;
		});
		// Image buttons get a sprite child. Tweened dialogs and blockers start hidden.
		foreach (FieldInfo f in typeof(pUIHudDialogReferences).GetFields())
		{
			GameObject go = f.GetValue(dialogs) as GameObject;
			if (go == null) continue;
			if (go.GetComponent<UIImageButton>() != null) Obj("sprite", go, typeof(UISprite));
			if (go.GetComponent<TweenScale>() != null || f.Name.EndsWith("Blocker")) Inactive(go);
		}

		// btnClose is made after the hiding loop, so it shows whenever the group does. Its handler
		// is given the group.
		Obj("btnClose", dialogs.instantKarmaDialogGroup, typeof(BoxCollider), typeof(eInstandKarmaCloseClick)).GetComponent<eInstandKarmaCloseClick>().dialogGrpoup = dialogs.instantKarmaDialogGroup;
		// The instant-karma dialog holds its parts; its buttons fire karma types 1 to 5, the quake one being a button the code never looks up.
		foreach (GameObject part in new[] { dialogs.tornadoLockBtn, dialogs.tornadoUnLockBtn, dialogs.instantKarmaCount.gameObject, dialogs.instantKarmaCannonBtn,
			dialogs.instantKarmaShieldBtn, dialogs.instantKarmaDozerBtn, dialogs.instantKarmaBuyBtn, dialogs.instantKarmaDlgCount })
			part.transform.parent = dialogs.instantKarmaDialogGroup.transform;
		// Array order sets the karma types: shield 1, quake 2, dozer 3, cannon 4, tornado unlock
		// 5. The quake button is made here as a new child of the group.
		GameObject[] karmaButtons = { dialogs.instantKarmaShieldBtn, Obj("instantKarmaQuakeBtn", dialogs.instantKarmaDialogGroup), dialogs.instantKarmaDozerBtn,
			dialogs.instantKarmaCannonBtn, dialogs.tornadoUnLockBtn };
		for (int i = 0; i < karmaButtons.Length; i++)
		{
			karmaButtons[i].AddComponent<BoxCollider>();
			karmaButtons[i].AddComponent<eInstantKarmaClick>().karmaType = i + 1;
		}

		pNotificationRefs notice = Add<pNotificationRefs>(null, "NotificationReferences");
		// The notice dialog is made tappable with a box collider and its tap handler.
		Fill(notice, f => f == "dialogGroup" ? Types(typeof(BoxCollider), typeof(eNoticeTapped)) : null);
		Inactive(notice.dialogGroup);

		GameObject input = Obj("GameInput", null, typeof(cInput));
		cInput tapper = input.GetComponent<cInput>();
		// Taps spawn the basic coin prefab.
		tapper.coinPrefab = inactives.coinSmall;
		tapper.inputCamera = Add<Camera>(input, "InputCamera");
		// The input camera sits 10 above the drop zone's centre (x -2.8, z -2.15), and an Euler x
		// of 90 points it straight down.
		tapper.inputCamera.transform.position = new Vector3(-2.8f, 10f, -2.15f);
		tapper.inputCamera.transform.rotation = Quaternion.Euler(90f, 0f, 0f);

		// A thin box 5.6 wide, the collector's width, and 1.3 deep, tagged and placed on
		// DropLayer.
		GameObject dropZone = Obj("DropZone", table, typeof(BoxCollider));
		dropZone.tag = gConstants.kTagDropZone;
		dropZone.layer = DropLayer;
		dropZone.transform.position = new Vector3(-2.8f, 0f, -2.15f);
		dropZone.GetComponent<BoxCollider>().size = new Vector3(5.6f, 0.2f, 1.3f);


		// The scene helper is made last, once the rest of the scene exists.
		Obj("MainSceneHelper", null, typeof(eMainSceneHelper));
	}

	static void Zone(string name, GameObject parent, Type handler, Vector3 position, Vector3 size)
	{
		// Each zone is a trigger box placed by world position, with its handler added after the
		// collider.
		GameObject zone = Obj(name, parent, typeof(BoxCollider), handler);
		zone.transform.position = position;
		zone.GetComponent<BoxCollider>().size = size;
		zone.GetComponent<BoxCollider>().isTrigger = true;
	}

	// ------------------------------------------------------------------ billing test screen

	static void BuildBillingTest()
	{
		GameObject billing = Obj("BillingTest", null, typeof(mm), typeof(main));
		billing.GetComponent<main>().gameObject = billing;
	}
	// ------------------------------------------------------------------ wheel and prize cabinet

	/// <summary>A screen's root and its references child, filled; the root's helper wakes after the build, as in a scene.</summary>
	static T Screen<T>(string root, Type helper, string refsName, Func<string, Type[]> extras = null) where T : Component
	{
		// The root holds only the helper; the references live on a child named refsName.
		T refs = Add<T>(Obj(root, null, helper), refsName);
		Fill(refs, extras);
		return refs;
	}

	static void BuildWheel()
	{
		pUIGrandWheelReferences wheel = Screen<pUIGrandWheelReferences>("SceneWheel", typeof(eWheelSceneHelper), "UIGrandWheelReferences", f =>
		{
			switch (f)
			{
				case "btnSpin": return Types(typeof(BoxCollider), typeof(eWheelSpinClick));
				case "btnClose": return Types(typeof(BoxCollider), typeof(eWheelCloseClick));
				case "btnBuyTokens": case "dlg_tokens_ok": return Types(typeof(BoxCollider), typeof(eMoreTokensOk));
				case "imgWheelSpinner": case "imgWheelSpinnerMega": return Types(typeof(BoxCollider), typeof(eSpinnerSwiped));
				case "dlg_btn_ok": case "dlg_btn_cancel": return Types(typeof(BoxCollider), typeof(eDialogOkClick));
				case "dlg_lbl_item_title": return Types(typeof(UILabel));
				case "dialogGroup": return Types(typeof(TweenScale));
				default: return null;
			}
		});
		// The wheel settings sit on the references object, not on the root.
		wheel.gameObject.AddComponent<pWheelSettings>();
		// Dialog parts and mega variants start hidden. The cast requires each matched field to be
		// a GameObject.
		foreach (FieldInfo f in typeof(pUIGrandWheelReferences).GetFields())
			if (f.Name.StartsWith("dlg_") || f.Name == "dialogGroup" || f.Name.EndsWith("Mega") || f.Name.EndsWith("_mega")) Inactive((GameObject)f.GetValue(wheel));
	}

	static void BuildCabinet()
	{
		pUIPrizeCabinetReferences cabinet = Screen<pUIPrizeCabinetReferences>("ScenePrizes", typeof(ePCSceneHelper), "UIPrizeCabinetReferences");
		// Screen's first Fill left slots null. Sizing it to 10 lets this second Fill create slots0
		// to slots9, while fields already set are kept.
		cabinet.slots = new GameObject[10];
		Fill(cabinet, f => f == "slots" ? Types(typeof(pUIPrizeCabinetSlotReferences)) : null);
		Inactive(cabinet.floatingBucks);
		Inactive(cabinet.floatingCoins);
		for (int prize = 1; prize <= 10; prize++)
		{
			// Slot index is prize - 1, so prize 5 uses slots4.
			pUIPrizeCabinetSlotReferences slot = cabinet.slots[prize - 1].GetComponent<pUIPrizeCabinetSlotReferences>();
			Fill(slot, f => f.StartsWith("btnSell") ? Types(typeof(BoxCollider), typeof(UIImageButton), typeof(eSellPrizeBtn)) : null);
			// Colour ids follow this order: yellow 0, blue 1, red 2.
			GameObject[] sell = { slot.btnSellYellow, slot.btnSellBlue, slot.btnSellRed };
			for (int color = 0; color < 3; color++)
			{
				Obj("sprite", sell[color], typeof(UISprite));
				sell[color].GetComponent<eSellPrizeBtn>().prizeId = prize;
				sell[color].GetComponent<eSellPrizeBtn>().colorId = color;
			}
		}
	}
	// ------------------------------------------------------------------ coin lab

	static void BuildLab()
	{
		pUICoinLabReferences lab = Add<pUICoinLabReferences>(Obj("SceneCoinLab", null, typeof(eCoinLabSceneLoaded)), "UICoinLabReferences");
		// Each dialog array gets one element, so Fill creates a single child such as
		// dlgNeedDollarsRegular0.
		lab.dlgNeedDollarsRegular = new GameObject[1];
		lab.dlgNeedDollarsTweenables = new GameObject[1];
		lab.dlgNeedRecipeRegular = new GameObject[1];
		lab.dlgNeedRecipeTweenables = new GameObject[1];
		// Tweenables children carry TweenScale; draggable and cam fields get a Camera.
		Fill(lab, f => f.EndsWith("Tweenables") ? Types(typeof(TweenScale)) : f.StartsWith("draggable") || f.StartsWith("cam") ? Types(typeof(Camera)) : null);
		foreach (GameObject[] dialog in new[] { lab.dlgNeedDollarsRegular, lab.dlgNeedDollarsTweenables, lab.dlgNeedRecipeRegular, lab.dlgNeedRecipeTweenables })
			Inactive(dialog[0]);
		// These lists are not null here because Fill gives each null List<GameObject> field an
		// empty list.
		Slots(lab.coin_slot_set, lab.gameObject, "coinSlot", 10);
		Slots(lab.karma_slot_set, lab.gameObject, "karmaSlot", 5);
		Slots(lab.special_slot_set, lab.gameObject, "specialSlot", 4);
	}

	/// <summary>A tab's slots, each with its stars, recipe checks and the research, speed-up and instant buttons indexed from 1.</summary>
	static void Slots(List<GameObject> set, GameObject parent, string name, int count)
	{
		// Slot objects are named from index 0 (karmaSlot0 to karmaSlot4), while their buttons are
		// numbered from 1.
		for (int i = 0; i < count; i++)
		{
			pSlotReferences slot = Add<pSlotReferences>(parent, name + i);
			// Ten stars and three checks are set before Fill, so Fill keeps these lists.
			slot.levelStars = Enumerable.Range(0, 10).Select(n => Obj("star" + n, slot.gameObject)).ToList();
			slot.checks = Enumerable.Range(0, 3).Select(n => Obj("check" + n, slot.gameObject)).ToList();
			Fill(slot, f =>
			{
				switch (f)
				{
					case "fillBar": return Types(typeof(UIFilledSprite));
					case "btnResearch": return Types(typeof(BoxCollider), typeof(pButtonIndex), typeof(eResearchBtnClicked));
					case "btnSpeedUp": return Types(typeof(BoxCollider), typeof(pButtonIndex), typeof(eSpeedUpBtnClicked));
					case "btnInstant": return Types(typeof(BoxCollider), typeof(pButtonIndex), typeof(eInstantUpgradeClicked));
					default: return null;
				}
			});
			// coinSlot0's research, speed-up and instant buttons all get index 1.
			foreach (GameObject button in new[] { slot.btnResearch, slot.btnSpeedUp, slot.btnInstant }) button.GetComponent<pButtonIndex>().index = i + 1;
			Inactive(slot.btnQuest);
			set.Add(slot.gameObject);
		}
	}
	// ------------------------------------------------------------------ quest

	static void BuildQuest()
	{
		GameObject root = Obj("SceneQuest", null, typeof(eQuestSceneLoad));
		pQuestReferences quest = Add<pQuestReferences>(root, "quest_references");
		// Islands are assigned before Fill, so Fill keeps them. The castle island has no field.
		quest.cannonIsland = Island(root, "island_cannon");
		quest.shieldIsland = Island(root, "island_shield");
		quest.megaDozerIsland = Island(root, "island_dozer");
		quest.TornadoIsland = Island(root, "island_tornado");
		Island(root, "island_castle");
		Fill(quest);
		// The panel moves under questCardUI and is hidden along with it.
		quest.questCardPanel.transform.parent = quest.questCardUI.transform;
		Inactive(quest.questCardUI);
		Obj("btnClose", quest.questUI, typeof(BoxCollider), typeof(eQuestCloseClick));

		pQuestDialogReferences dialogs = Add<pQuestDialogReferences>(root, "quest_card_dialogs_references");
		Fill(dialogs, f => f.EndsWith("Dialog") ? Types(typeof(TweenScale)) : null);
		// Each dialog gets an OK button before it is hidden.
		foreach (GameObject dialog in new[] { dialogs.bucksDialog, dialogs.keyDialog, dialogs.lockedIslandDialog })
		{
			Obj("btnOk", dialog, typeof(BoxCollider), typeof(eQuestDialogOkClick));
			Inactive(dialog);
		}
		dialogs.bucksDialog.tag = "bucksDialog";
		dialogs.keyDialog.tag = "keysDialog";
		dialogs.lockedIslandDialog.tag = "questLocked";
		Inactive(dialogs.blocker);
	}

	static GameObject Island(GameObject parent, string name)
	{
		return Obj(name, parent, typeof(BoxCollider), typeof(eQuestIslandClick));
	}

	/// <summary>A quest card prefab: twelve cells numbered from 1, the painting, the texts and its close button.</summary>
	static GameObject QuestCard(string name)
	{
		// The flag stays raised for the whole card build, cells and Fill included, and is lowered
		// before return.
		Engine.buildingAssets = true;
		pQuestCardReferences card = Add<pQuestCardReferences>(null, name);
		card.cellsList = new List<GameObject>();
		// Cells are numbered 1 to 12 and listed in that order. The list is set before Fill, so
		// Fill keeps it.
		for (int id = 1; id <= 12; id++)
		{
			pQuestCellReferences cell = Add<pQuestCellReferences>(card.gameObject, "cell" + id);
			Fill(cell);
			cell.gameObject.AddComponent<BoxCollider>();
			cell.gameObject.AddComponent<eQuestCellClick>().cellId = id;
			card.cellsList.Add(cell.gameObject);
		}
		Fill(card, f => f == "paintingFader" ? Types(typeof(TweenAlpha)) : null);
		Obj("btnClose", card.gameObject, typeof(BoxCollider), typeof(eQuestCardCloseClick));
		Engine.buildingAssets = false;
		return card.gameObject;
	}
	// ------------------------------------------------------------------ options

	static void BuildOptions()
	{
		// Each On button gets the matching Off handler, and each Off button the On handler.
		pUIOptionReferences options = Screen<pUIOptionReferences>("SceneOptions", typeof(eOptionSceneHelper), "UIOptionReferences", f =>
		{
			switch (f)
			{
				case "btnSoundOn": return Types(typeof(BoxCollider), typeof(eSoundOff));
				case "btnSoundOff": return Types(typeof(BoxCollider), typeof(eSoundOn));
				case "btnMusicOn": return Types(typeof(BoxCollider), typeof(eMusicOff));
				case "btnMusicOff": return Types(typeof(BoxCollider), typeof(eMusicOn));
				case "btnNotificationsOn": return Types(typeof(BoxCollider), typeof(eNotificationsOff));
				case "btnNotifcationsOff": return Types(typeof(BoxCollider), typeof(eNotificationsOn));
				case "OfflineRegenMin": return Types(typeof(UIAnchor));
				case "dialogGroup": return Types(typeof(TweenScale));
				default: return null;
			}
		});
		// The OK button goes under the dialog group; then the dialog and its blocker are hidden.
		Obj("btnOk", options.dialogGroup, typeof(BoxCollider), typeof(eStatsDialogOk));
		Inactive(options.dialogGroup);
		Inactive(options.dialogBlocker);
	}
}
