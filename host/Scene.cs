// The start's scene: the objects, names, tags, components, inspector values, prefabs and screens
// that the game's scripts expect, built in code as Unity would load them (there is no scene file).
// Art and sound are blank placeholders.
using System.Collections.Generic;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// One shared texture, set on every GUITexture and button here that is given a texture.
	/// </summary>
	static readonly Texture2D Blank = new Texture2D { name = "blank" };
	static readonly Material Plain = new Material { name = "plain" };
	// Every car's box: narrower than the 2 units between a lane and the line beside it.
	const float CarWidth = 1.6f;

	/// <summary>
	/// The offset is added to the parent's position at creation time: Obj("Track1End", track1, 0,
	/// 0, 400) lands at z 400, while Track2End under Track2 (at z 400) lands at z 800.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = (parent != null ? parent.position : Vector3.zero) + new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	static GUIText Text(string name, Transform parent, string text = "")
	{
		GUIText t = Add<GUIText>(Obj(name, parent));
		t.text = text;
		return t;
	}

	/// <summary>
	/// A GUITexture plus a GUIItemButton, the pair Show lists as a button; the name is what screens
	/// compare item.name against in OnSelectedEvent.
	/// </summary>
	static GUIItemButton Button(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		Add<GUITexture>(go).texture = Blank;
		GUIItemButton b = Add<GUIItemButton>(go);
		b._texNormalState = Blank;
		return b;
	}

	/// <summary>
	/// Screens are built without a parent; buttons become direct children named as given, which
	/// GUIItemsManager.Init later finds by walking the children.
	/// </summary>
	static GameObject Screen<T>(string name, out T manager, params string[] buttons) where T : GUIItemsManager, new()
	{
		GameObject go = Obj(name);
		manager = Add<T>(go);
		foreach (string b in buttons) Button(b, go.transform);
		return go;
	}

	static GameObject Screen<T>(string name, params string[] buttons) where T : GUIItemsManager, new()
	{
		T manager;
		return Screen(name, out manager, buttons);
	}

	/// <summary>
	/// DisplayText[i] is the text named names[i], created as a child of the screen in the given
	/// order.
	/// </summary>
	static GUITextManager Texts(GameObject screen, GUITextManager.Screentype type, params string[] names)
	{
		GUITextManager m = Add<GUITextManager>(screen);
		m.CurrentScreenType = type;
		m.DisplayText = new GUIText[names.Length];
		for (int i = 0; i < names.Length; i++) m.DisplayText[i] = Text(names[i], screen.transform);
		return m;
	}

	/// <summary>
	/// The screens array holds the prefabs this ScreenManager can load.
	/// </summary>
	static ScreenManager Manager(GameObject go, params GameObject[] screens)
	{
		ScreenManager m = Add<ScreenManager>(go);
		m._Screens = screens;
		return m;
	}

	static GameObject Prefab(GameObject go) { return Engine.Prefab(go); }

	/// <summary>
	/// The result is a prefab, so a copy exists only once someone calls Instantiate on it, as the
	/// main menu does for its missions panel and prompts.
	/// </summary>
	static GameObject ScreenManagerPrefab(string name, params GameObject[] screens)
	{
		GameObject go = Obj(name);
		Manager(go, screens);
		return Prefab(go);
	}

	/// <summary>
	/// Sizes run across, up and along the road; every car box is 1.6 by 1 by 4.
	/// </summary>
	static Collider Box(GameObject go, float w, float h, float l)
	{
		Collider c = Add<Collider>(go);
		c.size = new Vector3(w, h, l);
		return c;
	}

	/// <summary>
	/// The child text shows the popup's own name; ObJectDestroyManager gets a DelayTime of 2 and
	/// that child.
	/// </summary>
	static GameObject Popup(string name)
	{
		GameObject go = Obj(name);
		Add<GUITexture>(go).texture = Blank;
		ObJectDestroyManager d = Add<ObJectDestroyManager>(go);
		d.DelayTime = 2;
		d.child = Obj(name + "Text", go.transform);
		Add<GUIText>(d.child).text = name;
		return Prefab(go);
	}

	static Renderer Render(GameObject go)
	{
		Renderer r = Add<Renderer>(go);
		r.material = Plain;
		return r;
	}

	static ProgrssbarScript Bar(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		Render(go);
		return Add<ProgrssbarScript>(go);
	}

	// One stretch of traffic: cars in lanes, two power-up points and its end, "RefAI".
	static GameObject Pattern(string name, float length, params object[] cars)
	{
		GameObject root = Obj(name);
		root.tag = "Enemy";
		AIParentDestroy parent = Add<AIParentDestroy>(root);
		List<Transform> points = new List<Transform>();
		GameObject end = Obj("RefAI", root.transform, 0, 0, length);
		Add<AIHandler>(end).AIParentDestroyvar = parent;
		for (int i = 0; i < 2; i++)
		{
			// Two points on alternating sides: for length 150 the first sits at x -2, z 45 (0.3 of
			// the length) and the second at x 2, z 105 (0.7).
			GameObject p = Obj("PowerPoint" + i, root.transform, i == 0 ? -2 : 2, 0, length * (0.3f + 0.4f * i));
			p.tag = "PGeneratePoint";
			Add<AIHandler>(p).AIParentDestroyvar = parent;
			points.Add(p.transform);
		}
		parent.PowerGenerationPoint = points.ToArray();
		string[] models = { "Audi Rs6", "Mazda2", "Camaro" };
		// cars is read in triples of lane tag, z offset and speed; offsets and speeds must be
		// float literals such as 40f, because unboxing an int into float throws, and a count not
		// divisible by three runs past the end.
		for (int i = 0; i < cars.Length; i += 3)
		{
			string lane = (string)cars[i];
			// Lane tag to x: LeftAiCar -6, LeftMiddleAiCar -2, RightMiddleAiCar 2, any other tag
			// 6, so the four lanes sit 4 apart.
			float x = lane == "LeftAiCar" ? -6 : lane == "LeftMiddleAiCar" ? -2 : lane == "RightMiddleAiCar" ? 2 : 6;
			// i / 3 is the car's index, so the first car takes models[0], the second models[1],
			// and the fourth wraps back to models[0].
			GameObject car = Obj(models[i / 3 % 3], root.transform, x, 0, (float)cars[i + 1]);
			// The lane name doubles as the car's tag.
			car.tag = lane;
			Box(car, CarWidth, 1, 4);
			AIHandler ai = Add<AIHandler>(car);
			ai.AIParentDestroyvar = parent;
			ai._fCarSpeed = (float)cars[i + 2];
			ai._mfAiCarActiveDistence = 60;
			ai._fIndicatorActivationD = 20;
		}
		return Prefab(root);
	}

	static GameObject PowerUp(string name, string tag)
	{
		GameObject go = Obj(name);
		go.tag = tag;
		Box(go, 2, 1, 2);
		return Prefab(go);
	}

	public static void Build()
	{
		// Services that others use from their Start.
		GameObject external = Obj("ExternalInterfaceHandler");
		// SendRequest calls _AdsHandler for every request that is not dropped for removed ads, so
		// it is set alongside the handler.
		ExternalInterfaceHandler eih = Add<ExternalInterfaceHandler>(external);
		eih.BuildType = eEXTERNAL_Build_Type.FreeWithAlphonso;
		eih._AdsHandler = Add<AdsHandler>(external);
		Add<InputHandler>(Obj("InputHandler"));

		GameObject sound = Obj("SoundManager");
		SoundManager sm = Add<SoundManager>(sound);
		sm.BGMusicAudioSource = Add<AudioSource>(Obj("BGMusic", sound.transform));
		sm.CurrentAudio = Add<AudioSource>(Obj("CurrentAudio", sound.transform));
		sm.CarRunAudioSource = Add<AudioSource>(Obj("CarRun", sound.transform));
		sm.PoliceCarAudioSorce = Add<AudioSource>(Obj("PoliceCar", sound.transform));
		sm.CollectableAudioSource = Add<AudioSource>(Obj("Collectable", sound.transform));
		sm.VehicleCrossAudioSorce = Add<AudioSource>(Obj("VehicleCross", sound.transform));
		// Five clip slots, all left empty.
		sm.CoinCollectableClip = new AudioClip[5];

		GameObject gameplay = Obj("GamePlayManager");
		// Four gameplay components share one object.
		GamePlayHandler gph = Add<GamePlayHandler>(gameplay);
		PowerUpManager pum = Add<PowerUpManager>(gameplay);
		TrackLevelHandler tracks = Add<TrackLevelHandler>(gameplay);
		ObstacleCreation obstacles = Add<ObstacleCreation>(gameplay);
		TutorialManager tutorial = Add<TutorialManager>(Obj("TutorialManager"));
		GameObject scoreObj = Obj("ScorehandlerManager");
		ScoreHandler score = Add<ScoreHandler>(scoreObj);
		Add<DailyBonusHandler>(Obj("DailyBonusHandler"));

		// The player's car: child(0) is the body with the three models.
		GameObject player = Obj("Player");
		Rigidbody rb = Add<Rigidbody>(player);
		Box(player, CarWidth, 1, 4);
		PlayerController pc = Add<PlayerController>(player);
		BoostController boost = Add<BoostController>(player);
		GameObject body = Obj("CarBody", player.transform);
		string[] carNames = { "Goom", "Hammer", "Gangster" };
		// CarPlayer, DiedCarPayerPrefab and ExplosionEffect are index-aligned: slot 1 holds
		// Hammer's model, its wreck prefab and its explosion.
		pc.CarPlayer = new GameObject[3];
		pc.DiedCarPayerPrefab = new GameObject[3];
		pc.ExplosionEffect = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			pc.CarPlayer[i] = Obj(carNames[i], body.transform);
			Render(Obj("Body", pc.CarPlayer[i].transform));
			// Wrecks are built at the root, not under the player, before becoming prefabs.
			GameObject wreck = Obj("Wrecked" + carNames[i]);
			Add<Rigidbody>(wreck);
			pc.DiedCarPayerPrefab[i] = Prefab(wreck);
			pc.ExplosionEffect[i] = Prefab(Obj("Explosion" + i));
		}
		// The selection handler gets the same array, not a copy, so models it activates are the
		// ones Show reports.
		Add<CarSelectionHandler>(Obj("CarSelectionHandler")).SelectedCar = pc.CarPlayer;
		GameObject rayPoint = Obj("RayCastReferencePoint", player.transform);
		// mTBikegameObject is the body, the parent of all three models.
		pc.mTBikegameObject = body.transform;
		// With lanes at ±6 and a half width of 0.8, an outer-lane car reaches 6.8, inside these ±8
		// limits.
		pc._fRightLimit = 8;
		pc._fLeftLimit = -8;
		pc._MatShield = new Material { name = "shield" };
		// One assignment chain gives all three car materials the plain one.
		pc._Matgoomcar = pc._Mathammercar = pc._Matgangstercar = Plain;
		pc.CoinPullerMagnetEffect = Obj("CoinPullerMagnetEffect", player.transform);
		pc.PoliceChessEffect = Obj("PoliceChessEffect");
		Add<GUITexture>(pc.PoliceChessEffect).texture = Blank;
		pc.SpeedUpPopUp = Popup("SpeedUpPopUp");
		pc.BustedPopUp = Popup("BustedPopUp");
		pc.EvadePersuitPopUp = Popup("EvadePersuitPopUp");
		pc._sparkeffect = Prefab(Obj("SparkEffect"));
		// One ScreenManager prefab carries all four power popups as loadable screens.
		pc.PowerPopUpManager = ScreenManagerPrefab("PowerPopUpManager",
			Prefab(Screen<WretchModePopGuiItemManager>("WreckModePopUp")),
			Prefab(Screen<DoubbleScorePopGuiItemManager>("DoubbleScorePopUp")),
			Prefab(Screen<SkillGrabberPopGuiItemManager>("SkillGrabberPopUp")),
			Prefab(Screen<HighScorePopGuiItemManager>("HighscorePopUp")));
		pc.DoubbleScoreEffect = ScreenManagerPrefab("DoubbleScoreScreenManager", Prefab(Screen<DoubbleScorePopUpGuiItemManager>("DoubbleScoreScreen")));

		// The camera sits 10.2 up and 12 behind the origin, pitched 27.3 degrees down toward the
		// road.
		GameObject camera = Obj("Main Camera", null, 0, 10.2f, -12);
		camera.tag = "MainCamera";
		camera.transform.rotation = Quaternion.Euler(27.3f, 0, 0);
		Add<Camera>(camera);
		CameraHandler ch = Add<CameraHandler>(camera);
		CameraShakeManager shake = Add<CameraShakeManager>(camera);
		// BG starts 373 ahead along the road.
		GameObject bg = Obj("BG", null, 0, 0, 373);
		ch.target = player.transform;
		ch.BG = bg.transform;

		// Player and boost controller reference each other, and both reference the same
		// CameraHandler.
		pc.CameraShakeManagerVar = shake;
		pc.BoostControllerVar = boost;
		pc.CameraHandlervar = ch;
		boost.PlayerControllervar = pc;
		boost.CameraHandlerVar = ch;
		GameObject progress = Obj("BoostProgressBar");
		boost._progressbar = Obj("BoostGauge", progress.transform).transform;
		boost._fBoostmaxSpeed = 40;
		boost._fmaxBoost = 100;
		boost._fBoostDecrement = 20;
		// Both progress bar scales are 1.
		boost._fProgressBarmaxscale = boost._fTutorialProgressBarmaxscale = 1;

		// Two road segments of 400 that take turns in front.
		GameObject track1 = Obj("Track1", null, 0, 0, 0), track2 = Obj("Track2", null, 0, 0, 400);
		SurfaceMovement surface = Add<SurfaceMovement>(Obj("SurfaceManager"));
		surface.mainCamera = camera.transform;
		surface.firstTrack = track1.transform;
		surface.secondTrack = track2.transform;
		// Each end marker is a child 400 along its own track, so it moves with that track.
		surface.Track1Reference = Obj("Track1End", track1.transform, 0, 0, 400).transform;
		surface.Track2Referece = Obj("Track2End", track2.transform, 0, 0, 400).transform;
		surface.Tracks = new[] { track1.transform, track2.transform };
		// Two zero vectors, one per track.
		surface.TracksPos = new Vector3[2];
		surface.handleTracks = tracks;
		surface.createObstacles = obstacles;

		// Easy patterns hold two cars over a length of 150; hard ones hold three over 120.
		GameObject[] easy = {
			Pattern("Traffic1", 150, "LeftMiddleAiCar", 40f, 30f, "RightAiCar", 100f, 40f),
			Pattern("Traffic2", 150, "RightMiddleAiCar", 50f, 30f, "LeftAiCar", 110f, 40f),
		};
		GameObject[] hard = {
			Pattern("Traffic3", 120, "LeftMiddleAiCar", 30f, 30f, "RightMiddleAiCar", 70f, 30f, "LeftAiCar", 100f, 40f),
			Pattern("Traffic4", 120, "RightAiCar", 30f, 30f, "LeftMiddleAiCar", 80f, 40f, "RightMiddleAiCar", 100f, 30f),
		};
		// Both fixed sets are the easy prefabs themselves, the same objects listed in the first
		// ObstacleInfo.
		surface.ObsticleSet1 = easy[0];
		surface.ObsticleSet2 = easy[1];
		// Each level has a levelDuration of 60.
		obstacles.obstacleInfo = new[] {
			new ObstacleInfo { name = "easy", obstaclePrefab = easy, levelDuration = 60 },
			new ObstacleInfo { name = "hard", obstaclePrefab = hard, levelDuration = 60 },
		};
		obstacles.a = new int[2];
		// The police car gets the same 1.6-wide box as the traffic cars, plus two rendered
		// indicator children.
		GameObject police = Obj("PoliceCar");
		police.tag = "PoliceCar";
		Box(police, CarWidth, 1, 4);
		PoliceCarAi pai = Add<PoliceCarAi>(police);
		pai.RedBlinlingIndicator = Obj("RedIndicator", police.transform);
		pai.BlueBlinkingIndicator = Obj("BlueIndicator", police.transform);
		Render(pai.RedBlinlingIndicator);
		Render(pai.BlueBlinkingIndicator);
		pai.EvadeFromPolicePopUp = Popup("EvadeFromPolicePopUp");
		// Its own counter; the component is off, so it never destroys the car.
		pai.AIParentDestroyvar = Add<AIParentDestroy>(police);
		pai.AIParentDestroyvar.enabled = false;
		obstacles.PoliceCar = Prefab(police);

		// Each power-up is a 2 by 2 box, tagged as given.
		pum.CoinPullerPower = PowerUp("CoinPullerPower", "CoinPuller");
		pum.DoubbleScorePower = PowerUp("DoubbleScorePower", "Dubblescore");
		pum.ShieldPower = PowerUp("ShieldPower", "Shield");

		// Built like the police car, with its own AIParentDestroy switched off.
		GameObject tutorialCar = Obj("TutorialCar");
		tutorialCar.tag = "TutorialCar";
		Box(tutorialCar, CarWidth, 1, 4);
		TutorialCarScript tcs = Add<TutorialCarScript>(tutorialCar);
		tcs._fCarSpeed = 30;
		tcs.AIParentDestroyvar = Add<AIParentDestroy>(tutorialCar);
		tcs.AIParentDestroyvar.enabled = false;
		tutorial.TutorialCar = Prefab(tutorialCar);
		tutorial.player = player;
		tutorial._gameplayhandlervar = gph;
		// The pages become the tutorial ScreenManager's screens in this order.
		string[] tutorialScreens = { "TutorialStartScreen", "TutorialAwesomScreen", "TutorialTapToBoostScreen", "TutorialGoodRideScreen", "CollectMoneyScreen", "TutorialMoneyCollectedScreen", "CompleteMissionToGetHighScoreScreen", "YouAreReadyTutorialScreen" };
		List<GameObject> pages = new List<GameObject>();
		foreach (string s in tutorialScreens) pages.Add(Prefab(Screen<TutorialPageGUIItemManager>(s)));
		tutorial.TutorialScreen = ScreenManagerPrefab("GameplayTutorialManager", pages.ToArray());

		// Near misses: popups whose first text is the points.
		GameObject popupScreen = Obj("ScorePopUpScreen");
		Add<ScorePopUpScreenGUIItemManager>(popupScreen);
		// GuiTextAssignmentManager sits on the same object as the ScoreText GUIText.
		Add<GuiTextAssignmentManager>(Text("ScoreText", popupScreen.transform).gameObject);
		score.ScorePopUpManager = ScreenManagerPrefab("ScorePopUpManager", Prefab(popupScreen));
		score._Player = player;
		score.RayCastReferencePoint = rayPoint.transform;
		GameObject multiplierBar = Obj("InnerMultiplierBar");
		// Nine segment renderers under one parent, indices 0 to 8.
		score.InnerMultiplierBar = new Renderer[9];
		for (int i = 0; i < 9; i++) score.InnerMultiplierBar[i] = Render(Obj("Segment" + i, multiplierBar.transform));
		// A TextMesh object with no parent; nothing here keeps a reference to it.
		Add<TextMesh>(Obj("MultiplierText"));

		// GamePlayHandler receives every controller built above as its links into the scene.
		gph.PlayerControllerScriptvar = pc;
		gph.ObstacleCreationScriptvar = obstacles;
		gph.TrackLevelHandlerScriptvar = tracks;
		gph.BoostControllerScriptVar = boost;
		gph.CameraHandlerScriptvar = ch;
		gph.CameraShakeManagerVar = shake;
		gph.SurfaceMovementScriptvar = surface;
		gph.PowerUpManagervar = pum;
		gph._tutorialmanagervar = tutorial;
		gph.ScoreHandlervar = score;
		gph.player = player;
		gph.BG = bg;
		gph.progressbar = progress;
		// This is the texture GamePlayScreenGUIItemManager hides when the run starts.
		gph._BgGuitexture = Add<GUITexture>(Obj("BgTexture"));
		// GUIText and AIScoreMove are added to the returned prefab object after it is made a
		// prefab.
		gph.ScorePopUp = Prefab(Obj("ScorePopUp"));
		Add<GUIText>(gph.ScorePopUp);
		Add<AIScoreMove>(gph.ScorePopUp);

		// The countdown's head-start offer.
		gph.GameplaySubScreen = ScreenManagerPrefab("GameplaySubscreenManager", Prefab(Screen<GameplaysubscreenGuiItemManager>("GameplaySubScreen", "headstartbutton", "megaheadstart")));

		GameObject guiHandler = Obj("GUIHandler");
		// GUIHandler's ScreenManager holds the nine main screens, and GamePlayHandler keeps it as
		// ScreenManagervar.
		gph.ScreenManagervar = Manager(guiHandler, Screens());
		// The main menu finds this object by the exact name "SubScreenGUIHAndler" and loads
		// SettingScreen or EmptyScreen into it.
		Manager(Obj("SubScreenGUIHAndler"), Prefab(Screen<EmptyScreenGuiItemManager>("EmptyScreen")), SettingScreen());
		// A separate object from GUIHandler, holding the GuiHandler component.
		Add<GuiHandler>(Obj("GuiHandler"));
	}

	static GameObject[] Screens()
	{
		// The main menu and what it opens over itself.
		MainScreenGUIItemsManager menu;
		// These names match those MainScreenGUIItemsManager tests in OnSelectedEvent.
		GameObject main = Screen("MainMenuScreen", out menu, "Play", "Garage", "Settings", "Missions", "CoinShop", "Facebook");
		// FindChild succeeds because Button made "Play" a direct child.
		menu._PlayBtn = main.transform.FindChild("Play").gameObject;
		Texts(main, GUITextManager.Screentype.MainmenuScreen, "CoinsText");
		// A copy of this prefab is named "GameOverSubScreenManager(Clone)", the name the main menu
		// looks up to close the panel.
		menu.MissionScreenManager = ScreenManagerPrefab("GameOverSubScreenManager", MissionsPanel());
		GameObject bonus = Screen<DailyBonusGUIItemManager>("DailyBonusScreen", "CollectButton");
		DaillyBonusIMageHandler images = Add<DaillyBonusIMageHandler>(bonus);
		images.NormalTexture = new Texture2D[5];
		images.SelectedTexture = new Texture2D[5];
		// For each day i+1, an image, a "Day n" text and a coin text go into the three lists at
		// the same index; day 1 gets "100", day 5 "1000".
		for (int i = 0; i < 5; i++)
		{
			images.ImagesObject.Add(Add<GUITexture>(Obj("Day" + (i + 1), bonus.transform)));
			images.DayText.Add(Text("DayText" + (i + 1), bonus.transform, "Day " + (i + 1)));
			images.CoinText.Add(Text("DayCoins" + (i + 1), bonus.transform, new[] { "100", "250", "500", "750", "1000" }[i]));
		}
		menu.DailyBonusScreenManager = ScreenManagerPrefab("DailyBonusScreenManager", Prefab(bonus));
		menu.FacebookConnectScreenManager = ScreenManagerPrefab("FacebookConnectScreenManager",
			Prefab(Screen<FacebookConnectGUiItemManager>("FacebookConnectScreen", "FaceBookConnectButton", "PlayAsGuestButton")));

		// "Pause" is the one item name the gameplay screen acts on.
		GameObject play = Screen<GamePlayScreenGUIItemManager>("GamePlayScreen", "Pause");
		GameplayGuiTextManager hud = Add<GameplayGuiTextManager>(play);
		// HUD order is Score, Speed, Coins, Distance, Boosts at indices 0 to 4.
		hud.DisplayText = new[] { Text("Score", play.transform), Text("Speed", play.transform), Text("Coins", play.transform), Text("Distance", play.transform), Text("Boosts", play.transform) };

		// Built without Screen, so its buttons are added after its manager.
		GameObject garage = Obj("GarageScreen");
		Add<GarageScreenGUIItemManager>(garage).GarageSubScreenManager = ScreenManagerPrefab("GarageSubScreenManager", GarageList());
		Button("Play", garage.transform);
		Button("Menu", garage.transform);

		ResurrectScreenGUIItemManager resurrect;
		GameObject res = Screen("ResurrectScreen", out resurrect, "Yes", "No");
		resurrect.ResurrectCoinText = Text("ResurrectCoinText", res.transform);
		GameObject xp = Obj("Xp_Camera");
		// The XP bar lives inside the Xp_Camera prefab.
		Bar("XP_ProgressBar", xp.transform);
		resurrect._XpCamera = Prefab(xp);

		// Both shop screens get buttons with these five names.
		string[] packs = { "0.99Price", "2.99Price", "4.99Price", "9.99Price", "19.99Price" };
		GameObject shop = Screen<ShopScreenGUIItemManager>("ShopPageScreen", "Back", "Play", "MenuBack");
		foreach (string p in packs) Button(p, shop.transform);
		Text("RemoveAdsText", shop.transform, "Any pack removes ads");
		Texts(shop, GUITextManager.Screentype.Shopscreen, "CoinsText");
		GameObject shopRes = Screen<ShopScreenGUIItemManager>("ShopPageResurrectScreen", "ResurrectBack");
		foreach (string p in packs) Button(p, shopRes.transform);
		Texts(shopRes, GUITextManager.Screentype.ShopPageResurrectScreen, "CoinsText");

		// These nine prefabs, in this order, form GUIHandler's _Screens; GameOverScreen already
		// returns a prefab.
		return new[] {
			Prefab(main), Prefab(play), Prefab(Screen<PauseScreenGUIItemsManager>("PauseScreen", "Play", "Menu", "Resume")),
			GameOverScreen(), Prefab(res), Prefab(shop), Prefab(shopRes), Prefab(garage),
			Prefab(Screen<GameOverOutOffCoinGuiItemManager>("GameOverOutOffCoinScreen", "Yes", "No")),
		};
	}

	static GameObject SettingScreen()
	{
		SettingScreenGUIItemManager settings;
		GameObject go = Screen("SettingScreen", out settings, "TutorialButton", "soundon", "soundoff", "OptOutOn", "OptOutOff", "PrivacyPolicy");
		settings.TutorialOnTexture = Obj("TutorialOn", go.transform);
		Add<GUITexture>(settings.TutorialOnTexture).texture = Blank;
		// Both opt-out buttons are found by name among the direct children Screen just created.
		settings._OptOutOn = go.transform.FindChild("OptOutOn").gameObject;
		settings._OptOutOff = go.transform.FindChild("OptOutOff").gameObject;
		Texts(go, GUITextManager.Screentype.Settingscreen, "Attempts", "HighScore", "TotalDistance");
		return Prefab(go);
	}

	// The three mission slots, each a text and a Skip button that slide out and in.
	static MissionSetHandler Missions(GameObject screen, GUIItem[][] items, bool disableCompleted)
	{
		MissionSetHandler set = Add<MissionSetHandler>(screen);
		GUIText[] tasks = new GUIText[3], coins = new GUIText[3];
		List<GUIItemButton> skips = new List<GUIItemButton>();
		for (int i = 0; i < 3; i++)
		{
			tasks[i] = Text("Task" + (i + 1), screen.transform);
			coins[i] = Text("Task" + (i + 1) + "Coin", screen.transform);
			GUIItemButton skip = Button("Skip" + (i + 1), screen.transform);
			skips.Add(skip);
			// The task text also gets a GUIItem, so each slot's pair is its Skip button and its
			// text.
			GUIItem task = Add<GUIItem>(tasks[i].gameObject);
			items[i] = new GUIItem[] { skip, task };
			foreach (GUIItem item in items[i])
			{
				// Both items of a slot carry an exit and an entry animation.
				Add<MenuItemExitAnim>(item.gameObject);
				Add<MenuItemEntryAnim>(item.gameObject);
			}
		}
		set.Task1 = tasks[0]; set.Task2 = tasks[1]; set.Task3 = tasks[2];
		set.Task1Coin = coins[0]; set.Task2Coin = coins[1]; set.Task3Coin = coins[2];
		set.MissionSetTexture = Add<GUITexture>(Obj("MissionSetTexture", screen.transform));
		// Only the game over screen passes true and gets the three Skip buttons; the missions
		// panel gets an empty array.
		set.SelectedButton = disableCompleted ? skips.ToArray() : new GUIItemButton[0];
		// Twenty-five mission text slots, all starting null.
		set.SetMission = new string[25];
		set.SetMissionCoin = new string[25];
		// Rewards by index: 0 to 7 give "500", 8 to 15 "750", 16 to 24 "1000".
		for (int i = 0; i < 25; i++) set.SetMissionCoin[i] = i < 8 ? "500" : i < 16 ? "750" : "1000";
		// The background gets only an exit animation.
		Add<MenuItemExitAnim>(Obj("MissionBg1", screen.transform));
		return set;
	}

	static GameObject MissionBar()
	{
		GameObject go = Obj("MultiplierProgressBar");
		MissionMultiplierHandler m = Add<MissionMultiplierHandler>(go);
		m._ProgressBar = Bar("MultiplierBar", go.transform);
		m._MultiplierText = Text("MultiplierValue", go.transform);
		return Prefab(go);
	}

	static GameObject MissionsPanel()
	{
		GameOverSubScreenManager panel;
		// A screen with no buttons; its items are the mission slots.
		GameObject go = Screen("GameOverSubScreen", out panel);
		GUIItem[][] items = new GUIItem[3][];
		Missions(go, items, false);
		panel._Items1 = items[0]; panel._Items2 = items[1]; panel._Items3 = items[2];
		// Each screen that calls MissionBar gets its own bar prefab.
		panel.MissionMultiplierProgressBar = MissionBar();
		Texts(go, GUITextManager.Screentype.gameoverMissionscreen, "MissionMultiplier");
		return Prefab(go);
	}

	static GameObject GameOverScreen()
	{
		GameOverScreenGUIItemManager over;
		GameObject go = Screen("GameOverScreen", out over, "Menu", "Retry", "TAP TO CHANGE", "CoinShopButton", "Submit");
		over.HighSCore = Obj("NewHighScore", go.transform);
		Add<GUITexture>(over.HighSCore).texture = Blank;
		over._Playername = Text("PlayerName", go.transform);
		GUIItem[][] items = new GUIItem[3][];
		Missions(go, items, true);
		over._Items1 = items[0]; over._Items2 = items[1]; over._Items3 = items[2];
		over.MissionMultiplierProgressBar = MissionBar();
		// Seven texts, in this order, for the gameoverscreen type.
		Texts(go, GUITextManager.Screentype.gameoverscreen, "RunScore", "HighScoreText", "TotalCoins", "Name", "DistanceText", "RunCoins", "MissionMultiplier");
		return Prefab(go);
	}

	static GameObject GarageList()
	{
		GameObject go = Obj("GarageListScreen");
		Add<ShopScroll>(go);
		ButtonList list = Add<ButtonList>(go);
		GarageManager garage = Add<GarageManager>(go);
		garage.filledTexture = Blank;
		string[] upgrades = { "UpGradeCoinPullerButton", "UpGradeDoubbleScoreButton", "UpGradeBreakObjectButton", "UpGradeResurrectrButton", "BoostButton" };
		// Buttons go into list._button in upgrade order, ending with BoostButton.
		foreach (string u in upgrades) list._button.Add(Button(u, go.transform).guiTexture);
		// One array of five blanks serves as both the normal and the selected textures.
		list.normalTexture = list.selectedTexture = new[] { Blank, Blank, Blank, Blank, Blank };
		string[] bars = { "CoinPullerBI_", "DoubbleScoreBI_", "BreakBI_", "ResurrectPullerBI_" };
		// Four textures per bar name, numbered 1 to 4: CoinPullerBI_1 to CoinPullerBI_4 and so on,
		// 16 in all.
		foreach (string b in bars)
			for (int i = 1; i <= 4; i++) Add<GUITexture>(Obj(b + i, go.transform));
		foreach (string t in new[] { "UpgradeCoinPullerText", "UpgradeDoubbleScoreText", "UpgradeBeakObjectText", "UpgradeResurrectText", "TotleCoins", "BoostText" })
			Text(t, go.transform);
		Texts(go, GUITextManager.Screentype.garagesubscreen, "GarageBoosts");
		return Prefab(go);
	}
}
