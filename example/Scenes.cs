/*
 * Builds the game's two scenes and its prefabs in code and fills in the fields their components
 * read. Start points PlayerPrefs at a file and sets the layer collision pairs. It then hands
 * BuildPrefabs to Host, registers BuildManager and BuildGameLevel as the builders of the scenes
 * named in Strings, loads the Manager scene and runs its first frame. BuildPrefabs fills the
 * shared statics (blank material, skyboxes, sound clips, pooled object, two formations) that the
 * scene builders later assign to components. Every panel made through Panel is added to m_Panels,
 * which Commands searches for buttons and reports.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part of the engine: builds the scenes "Manager" and "GameLevel" and the prefabs in code,
/// with the inspector values in their plainest working form. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These four layers are the only ones Start changes collisions for. Every object not given one
	/// of them stays on layer 0.
	/// </summary>
	public const int LAYER_PLAYER_ROCKET = 8;
	public const int LAYER_ENEMY_ROCKET = 9;
	public const int LAYER_PLAYER = 10;
	public const int LAYER_ENEMY = 11;

	/// <summary>Every panel built so far, for the state report.</summary>
	public static List<GameObject> m_Panels = new List<GameObject>();

	/// <summary>
	/// Filled once by BuildPrefabs and then shared by every object built after. The scene builders
	/// hand these to components as they are, so they must be filled before a scene is built.
	/// </summary>
	static Material m_Blank;
	static Material[] m_Skyboxes;
	static AudioClip[] m_Clips;
	/// <summary>
	/// Template object given to CentralController as the thing to pool.
	/// </summary>
	static GameObject m_Pooled;
	/// <summary>
	/// The two formation prefabs that Waves assigns to the EnemyManager wave fields.
	/// </summary>
	static GameObject m_Formation1;
	static GameObject m_Formation2;

	/// <summary>A launch: prefs from a_PrefsFile, the project settings, the prefabs, then the first frame of scene Manager.</summary>
	public static void Start(string a_PrefsFile)
	{
		// Set before any scene loads, so every prefs read and write in the run, including the
		// Awake methods of the Manager scene, uses this file.
		PlayerPrefs.SetFilePath(a_PrefsFile);
		// With these five pairs off, player and enemy rockets pass through each other and through
		// rockets of their own kind, and no rocket meets the side that fired it. Player rockets
		// can still hit layer 11 and layer 0, and enemy rockets can still hit layer 10 and layer
		// 0. For example, a player rocket passes through the Turret (layer 10).
		Physics.IgnoreLayerCollision(LAYER_PLAYER_ROCKET, LAYER_PLAYER_ROCKET, true);
		Physics.IgnoreLayerCollision(LAYER_PLAYER_ROCKET, LAYER_ENEMY_ROCKET, true);
		Physics.IgnoreLayerCollision(LAYER_PLAYER_ROCKET, LAYER_PLAYER, true);
		Physics.IgnoreLayerCollision(LAYER_ENEMY_ROCKET, LAYER_ENEMY_ROCKET, true);
		Physics.IgnoreLayerCollision(LAYER_ENEMY_ROCKET, LAYER_ENEMY, true);
		// The asset builder is handed over before the scenes are registered and loaded, because
		// both scene builders assign the statics it fills.
		Host.BuildAssets(BuildPrefabs);
		Host.RegisterScene(Strings.LEVEL_NAME_MANAGER, BuildManager);
		Host.RegisterScene(Strings.LEVEL_NAME_GAME, BuildGameLevel);
		Host.LoadScene(Strings.LEVEL_NAME_MANAGER);
		Host.RunFrame();
	}

	static GameObject Make(string a_Name, GameObject a_Parent)
	{
		GameObject go = new GameObject(a_Name);
		if(a_Parent != null)
		{
			// The parent is set before At writes localPosition, so At's numbers are offsets from
			// the parent.
			go.transform.parent = a_Parent.transform;
		}
		return go;
	}

	static GameObject At(GameObject a_Object, float a_X, float a_Y, float a_Z)
	{
		// Returns the same object so that Make, At and AddComponent can be chained in one
		// expression.
		a_Object.transform.localPosition = new Vector3(a_X, a_Y, a_Z);
		return a_Object;
	}

	static T Tagged<T>(string a_Name, string a_Tag) where T : Component
	{
		// Makes a root object carrying the given tag and returns only the new component; the
		// managers of the game scene are built this way.
		GameObject go = Make(a_Name, null);
		go.tag = a_Tag;
		return go.AddComponent<T>();
	}

	/// <summary>A panel under a_Parent with one button a handler, each named after the handler it sends to a_Target.</summary>
	static GameObject Panel(string a_Name, GameObject a_Parent, GameObject a_Target, bool a_Active, params string[] a_Buttons)
	{
		GameObject _panel = Make(a_Name, a_Parent);
		// Example: the PauseScreen call makes three child buttons named ContinueInPauseClicked,
		// OnHelpClicked and OnMainMenuClicked, each sending to the InGame object.
		foreach(string handler in a_Buttons)
		{
			Button(handler, _panel, a_Target);
		}
		// The active state is set after the buttons are added. A panel built with a_Active false
		// keeps its buttons out of reach of the click command until something shows the panel.
		_panel.SetActive(a_Active);
		// Panels are only ever added, so entries from a scene that has been left stay in the list.
		// Commands skips those that are null or inactive.
		m_Panels.Add(_panel);
		return _panel;
	}

	static GameObject Button(string a_Handler, GameObject a_Parent, GameObject a_Target)
	{
		GameObject _button = Make(a_Handler, a_Parent);
		UIButtonMessage _message = _button.AddComponent<UIButtonMessage>();
		_message.target = a_Target;
		// The button object takes the handler's name, so "click OnSkipClicked" finds this object
		// and its UIButtonMessage calls OnSkipClicked on a_Target.
		_message.functionName = a_Handler;
		return _button;
	}

	static void Shape(GameObject a_Object, float a_Radius, int a_Layer)
	{
		// Radius is in the object's local units; the layer decides which of the ignored collision
		// pairs apply.
		a_Object.AddComponent<SphereCollider>().radius = a_Radius;
		a_Object.layer = a_Layer;
	}

	static Renderer Blank(GameObject a_Object)
	{
		// Every visible object shares the one m_Blank material, which BuildPrefabs creates before
		// anything calls this.
		Renderer _renderer = a_Object.AddComponent<Renderer>();
		_renderer.material = m_Blank;
		return _renderer;
	}

	static void BuildPrefabs()
	{
		// Five skybox materials, named Skybox1 to Skybox5, are later handed to GamePlayManager as
		// its level materials.
		m_Blank = new Material("Blank");
		m_Skyboxes = new Material[5];
		for(int i = 0; i < m_Skyboxes.Length; i++)
		{
			m_Skyboxes[i] = new Material("Skybox" + (i + 1));
		}
		// One clip is made for each eSound member and named after it, in the order Enum.GetNames
		// gives, which follows the members' values.
		string[] _sounds = System.Enum.GetNames(typeof(eSound));
		m_Clips = new AudioClip[_sounds.Length];
		for(int i = 0; i < _sounds.Length; i++)
		{
			m_Clips[i] = new AudioClip(_sounds[i], 1f);
		}
		// The three EnemyHud paths share a folder prefix. They and the rockets and Enemy below are
		// the only objects registered under a path; the explosions, the formations and the pooled
		// object are reached only through fields.
		Host.RegisterResource("EnemyHud/EnemyHudActive", new Material("EnemyHudActive"));
		Host.RegisterResource("EnemyHud/EnemyHudInActive", new Material("EnemyHudInActive"));

		GameObject _hud = Make("EnemyHud", null);
		_hud.AddComponent<EnemyHud>();
		Blank(_hud);
		Host.RegisterResource("EnemyHud/EnemyHud", _hud);

		// Not registered; it is reached only through each player missile's m_Explosion. DestroyMe
		// is given a one-second timeout.
		GameObject _playerExplosion = Make("PlayerExplosion", null);
		_playerExplosion.AddComponent<DestroyMe>().m_TimeOut = 1f;
		_playerExplosion.AddComponent<DestroyExplosionAfterWinLose>();

		GameObject _enemyExplosion = Make("EnemyExplosion", null);
		// Tagged so it can be found by tag, unlike the player explosion, which keeps the default
		// tag.
		_enemyExplosion.tag = "ExplosionAdvanced";
		ExplosionAdvancedEnemy _blast = _enemyExplosion.AddComponent<ExplosionAdvancedEnemy>();
		_blast.m_ExplosionRadius = 2f;
		_blast.m_ExplosionPower = 10f;
		_blast.m_ExplosionTimeout = 0.5f;
		_enemyExplosion.AddComponent<DestroyExplosionAfterWinLose>();

		// Rocket and RocketNew are two separate objects built with identical settings.
		foreach(string name in new string[] { "Rocket", "RocketNew" })
		{
			GameObject _rocket = Make(name, null);
			_rocket.AddComponent<Rigidbody>();
			Shape(_rocket, 0.1f, LAYER_PLAYER_ROCKET);
			MissilePLayer _missile = _rocket.AddComponent<MissilePLayer>();
			_missile.m_Explosion = _playerExplosion;
			_missile.m_Damage = 10f;
			_missile.m_TimeOut = 3f;
			// The child list is given as an empty array rather than left null.
			_missile.m_Child = new GameObject[0];
			Host.RegisterResource(name, _rocket);
		}

		GameObject _enemyRocket = Make("RocketEnemy", null);
		_enemyRocket.AddComponent<Rigidbody>();
		Shape(_enemyRocket, 0.2f, LAYER_ENEMY_ROCKET);
		Missile _enemyMissile = _enemyRocket.AddComponent<Missile>();
		_enemyMissile.m_Explosion = _enemyExplosion;
		_enemyMissile.m_Child = new GameObject[0];
		Host.RegisterResource("RocketEnemy", _enemyRocket);

		GameObject _enemy = Make("Enemy", null);
		// A spawn z of 30 matches the SpawnPos object that BuildGameLevel places at z 30.
		_enemy.AddComponent<Enemy>().m_EnemySpawnPosZ = 30f;
		Shape(_enemy, 1.5f, LAYER_ENEMY);
		Blank(_enemy);
		Host.RegisterResource("Enemy", _enemy);

		// Fighters come three to a formation and bombers two.
		m_Formation1 = Formation<EnemyMob1Behaviour1>("FighterFormation", Strings.ENEMY_NAME_FIGHTER, 3);
		m_Formation2 = Formation<EnemyMob1Behaviour2>("BomberFormation", Strings.ENEMY_NAME_BOMBER, 2);

		m_Pooled = Make("PooledObject", null);
		m_Pooled.AddComponent<DestroyMeBehaviour>();
	}

	/// <summary>A wave: a_Count ships of one kind side by side, each with a launcher in front of it.</summary>
	static GameObject Formation<T>(string a_Name, string a_Enemy, int a_Count) where T : Component
	{
		// The formation root carries the behaviour type T, its EnemyDestroyed handler, and a
		// DestroyEnemyMobFormation whose transform field points back at the root.
		GameObject _formation = Make(a_Name, null);
		_formation.tag = "Formation";
		_formation.AddComponent<T>();
		_formation.AddComponent<EnemyDestroyed>();
		_formation.AddComponent<DestroyEnemyMobFormation>().m_thisGameObject = _formation.transform;
		for(int i = 0; i < a_Count; i++)
		{
			// Ships sit 3 units apart and centred on the root. With 3 ships, i = 0, 1, 2 gives x =
			// -3, 0, 3; with 2 ships, x = -1.5 and 1.5.
			GameObject _ship = At(Make(a_Enemy, _formation), (i - (a_Count - 1) * 0.5f) * 3f, 0f, 0f);
			_ship.tag = "Enemy";
			_ship.AddComponent<EnemyFormation>().m_NameOfenemy = a_Enemy;
			Shape(_ship, 1.5f, LAYER_ENEMY);
			Blank(_ship);
			_ship.AddComponent<CameraRayCasting>();
			// Each ship's launcher sits 2 units ahead of it on local z and is told which enemy
			// kind fired.
			EnemyMissileLauncher _launcher = At(Make("Launcher", _ship), 0f, 0f, 2f).AddComponent<EnemyMissileLauncher>();
			_launcher.m_NameOfenemy = a_Enemy;
			_launcher.m_FireRate = 3;
		}
		return _formation;
	}

	static SoundManager Sounds(GameObject a_Object)
	{
		// The AudioSource is added first, so it is already on the object when SoundManager is
		// added. The clips are assigned only after SoundManager exists.
		a_Object.AddComponent<AudioSource>();
		SoundManager _sounds = a_Object.AddComponent<SoundManager>();
		_sounds.m_Sounds = m_Clips;
		return _sounds;
	}

	static void BuildManager()
	{
		// A MainMenu that is already present is reused, so loading the Manager scene again with it
		// still there doesn't build a second menu and a second set of panels in m_Panels.
		GameObject _mainMenu = GameObject.Find("MainMenu");
		if(_mainMenu == null)
		{
			_mainMenu = BuildMainMenu();
		}
		PanelManager _panels = _mainMenu.GetComponent<PanelManager>();

		Tagged<Camera>("ManagerCamera", "ManagerMainCamera");

		GameObject _sound = Make("SoundManager", null);
		_sound.tag = "AudioManager";
		_sound.AddComponent<AudioManager>();
		Sounds(_sound);

		// The Exit panel sits at the root with no buttons and no target; GameManager receives it
		// as the panel to activate.
		GameObject _exit = Panel("Exit", null, null, false);

		GameManager _gameManager = Make("GameManager", null).AddComponent<GameManager>();
		_gameManager.m_ExitToActivate = _exit;
		_gameManager.m_MainMenuToActivate = _panels.m_MainMenuPanel;

		GoogleIABEventListener _store = Make("Store", null).AddComponent<GoogleIABEventListener>();
		// Five coin amounts for the store listener.
		_store.CoinsToBuy = new List<int> { 10000, 20000, 30000, 40000, 50000 };

		Make("Progress", null).AddComponent<SavingGameProgressionManager>();
		Make("HighScores", null).AddComponent<HighScoreManager>();
		Make("TouchInput", null).AddComponent<TouchInput>();
	}

	static GameObject BuildMainMenu()
	{
		GameObject _mainMenu = Make("MainMenu", null);
		PanelManager _panels = _mainMenu.AddComponent<PanelManager>();
		_panels.m_MainMenuPanel = Panel("MainMenuPanel", _mainMenu, null, true);
		_panels.m_HighScorePanel = Panel("HighScorePanel", _mainMenu, null, false);
		_panels.m_PrimaryWeapon = new int[] { 100, 200, 300 };
		_panels.m_SecondaryWeapon = new int[] { 150, 250, 350 };
		_panels.m_ShieldWeapon = new int[] { 120, 220, 320 };
		GameObject _buy = Panel("Buy", _mainMenu, null, false);
		DisableMePrimary _primary = Make("PrimaryShop", _buy).AddComponent<DisableMePrimary>();
		// ShopRows fills each shop's five _Test arrays through out parameters, in this order:
		// buttons, prices, sprites, names, values.
		ShopRows("Primary", _primary.gameObject, out _primary._Test, out _primary._Test1, out _primary._Test2, out _primary._Test3, out _primary._Test4);
		DisableMeSecondary _secondary = Make("SecondaryShop", _buy).AddComponent<DisableMeSecondary>();
		ShopRows("Secondary", _secondary.gameObject, out _secondary._Test, out _secondary._Test1, out _secondary._Test2, out _secondary._Test3, out _secondary._Test4);
		DisableMeShield _shield = Make("ShieldShop", _buy).AddComponent<DisableMeShield>();
		ShopRows("Shield", _shield.gameObject, out _shield._Test, out _shield._Test1, out _shield._Test2, out _shield._Test3, out _shield._Test4);
		_panels.m_Buy = _buy;
		return _mainMenu;
	}

	/// <summary>Three upgrade rows of one shop: the buy button, its price, its sprite and two more labels.</summary>
	static void ShopRows(string a_Shop, GameObject a_Parent, out GameObject[] a_Buttons, out UILabel[] a_Prices, out UISprite[] a_Sprites, out UILabel[] a_Names, out UILabel[] a_Values)
	{
		a_Buttons = new GameObject[3];
		a_Prices = new UILabel[3];
		a_Sprites = new UISprite[3];
		a_Names = new UILabel[3];
		a_Values = new UILabel[3];
		for(int i = 0; i < 3; i++)
		{
			// Rows are named after the shop and index, for example PrimaryRow0. They get a null
			// target and sit under a shop under the Buy panel, so they can be clicked only while
			// Buy is showing.
			GameObject _row = Button(a_Shop + "Row" + i, a_Parent, null);
			_row.AddComponent<UIImageButton>();
			_row.AddComponent<BoxCollider>();
			a_Buttons[i] = _row;
			// Each row has four children: Price, Background (a sprite set to upgrade_button), Name
			// and Value.
			a_Prices[i] = Make("Price", _row).AddComponent<UILabel>();
			a_Sprites[i] = Make("Background", _row).AddComponent<UISprite>();
			a_Sprites[i].spriteName = "upgrade_button";
			a_Names[i] = Make("Name", _row).AddComponent<UILabel>();
			a_Values[i] = Make("Value", _row).AddComponent<UILabel>();
		}
	}

	static void BuildGameLevel()
	{
		GameObject _camera = Make("MainCamera", null);
		_camera.tag = "MainCamera";
		Camera _mainCamera = _camera.AddComponent<Camera>();
		_camera.AddComponent<MouseLook>().m_EnableEditorTouchInput = true;
		_camera.AddComponent<iPhoneAnalogSticks>();
		// ShootFrom sits 1 unit ahead of the camera. Its launcher fires at most every 0.5 as set
		// below.
		GameObject _shootFrom = At(Make("ShootFrom", _camera), 0f, 0f, 1f);
		_shootFrom.tag = "ShootFrom";
		MissileLauncher _launcher = _shootFrom.AddComponent<MissileLauncher>();
		_launcher.m_MainCamera = _mainCamera;
		_launcher.m_FireRate = 0.5f;

		// The target and Region sit 10 units ahead. The target and SpawnPos are turned 180 degrees
		// about y, so their forward axis points back toward the camera at the origin.
		GameObject _target = At(Make("target", null), 0f, 0f, 10f);
		_target.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		// The region is a 2 by 2 by 2 box centred on the target point.
		At(Make("Region", null), 0f, 0f, 10f).AddComponent<RegionToTarget>().m_Size = new Vector3(2f, 2f, 2f);
		GameObject _spawnPos = At(Make("SpawnPos", null), 0f, 0f, 30f);
		_spawnPos.transform.rotation = Quaternion.Euler(0f, 180f, 0f);

		GameObject _turret = Make("Turret", null);
		_turret.tag = "Turret";
		// On the player layer, so enemy rockets hit the turret but the player's own rockets don't.
		Shape(_turret, 3f, LAYER_PLAYER);
		Player _player = _turret.AddComponent<Player>();
		// Each indicator object is named and tagged with the same string and starts inactive. The
		// strings are used exactly as the game expects them, including RghtVertical.
		_player.m_LeftIndicator = Alert("LeftVertical", _turret);
		_player.m_RightIndicator = Alert("RghtVertical", _turret);
		_player.m_Top = Alert("TopHorizontal", _turret);
		_player.m_Bottom = Alert("BottomHorizontal", _turret);
		_player.m_LeftAlert = Alert("LeftAlert", _turret);
		_player.m_RightAlert = Alert("RightAlert", _turret);
		_player.m_TopAlert = Alert("TopAlert", _turret);
		_player.m_BottomAlert = Alert("BottomAlert", _turret);

		// The game scene's sound object gets a SoundManager but, unlike the Manager scene, no
		// AudioManager.
		GameObject _sound = Make("GameSound", null);
		_sound.tag = "AudioManager";
		Sounds(_sound);

		EnemyProperties _properties = Tagged<EnemyProperties>("EnemyProperties", "EnemyProperties");
		// Six parallel entries per array, so index 5 pairs health 100, damage 2000, fire rate 1
		// and 300 star points.
		_properties.m_Health = new float[] { 20f, 30f, 40f, 50f, 60f, 100f };
		_properties.m_Damage = new float[] { 400f, 600f, 800f, 1000f, 1200f, 2000f };
		_properties.m_FireRate = new float[] { 1f, 1f, 1f, 1f, 1f, 1f };
		_properties.m_StarPoint = new int[] { 50, 75, 100, 125, 150, 300 };

		CentralController _central = Tagged<CentralController>("CentralController", "CentralController");
		_central.m_PrefabsToPool = m_Pooled;
		// The floor is a bare object 20 units below the origin.
		_central.floor = At(Make("floor", null), 0f, -20f, 0f);

		EnemyManager _enemyManager = Tagged<EnemyManager>("EnemyManager", "EnemyManager");
		_enemyManager.m_SpawnPos = _spawnPos.transform;
		// Left empty: the waves come from the WaveType fields that Waves fills.
		_enemyManager.m_EnemyMobPrefab = new GameObject[0];
		// Entries at the same index of the two arrays belong together. For example, index 2 pairs
		// x from -5 to 5 with y from -22 to -19.
		_enemyManager.m_ScreenRangeRange3X = new Vector2[] { new Vector2(-40f, -34f), new Vector2(34f, 40f), new Vector2(-5f, 5f) };
		_enemyManager.m_ScreenRangeRange3Y = new Vector2[] { new Vector2(-5f, 5f), new Vector2(-5f, 5f), new Vector2(-22f, -19f) };
		_enemyManager.TotalNumberofEnemiesOnScreen = 10;
		Waves(_enemyManager);

		GameObject _inGame = Make("InGame", null);
		// InGameMenu, HandlingInterrupt and ReadBadWords share one object. That object is also the
		// target of every in-game panel button, so each handler name is sent to it.
		InGameMenu _menu = _inGame.AddComponent<InGameMenu>();
		HandlingInterrupt _interrupt = _inGame.AddComponent<HandlingInterrupt>();
		_menu.m_ReadbadWords = _inGame.AddComponent<ReadBadWords>();
		_menu.m_NameOfLevelToLoad = Strings.LEVEL_NAME_MANAGER;
		// This is the only panel that starts active, so the first buttons the click command can
		// reach in the game scene are OnSkipClicked and OnBackClickedFromGameInfo.
		_menu.m_GameInfoScreen = Panel("GameInfoScreen", _inGame, _inGame, true, "OnSkipClicked", "OnBackClickedFromGameInfo");
		_menu.m_PanelScreen = Panel("PanelScreen", _inGame, _inGame, false, "OnPauseCLick");
		// FireButton has no UIButtonMessage, so the click command never finds it. It is reached
		// with press and release by name.
		Make("FireButton", _menu.m_PanelScreen).AddComponent<FireOnClick>();
		_menu.m_PauseScreen = Panel("PauseScreen", _inGame, _inGame, false, "ContinueInPauseClicked", "OnHelpClicked", "OnMainMenuClicked");
		_menu.m_InGameControlInfo = Panel("InGameControlInfo", _inGame, _inGame, false, "OpenPauseScreenBack");
		_menu.m_YouWantToQuit = Panel("YouWantToQuit", _inGame, _inGame, false, "YesClicked", "NoClicked");
		_menu.m_YouWon = Panel("YouWon", _inGame, _inGame, false, "YouWon", "ContinueInLostClicked", "OnHangerClickedFromYouWon", "RetreatClickedInWin");
		_menu.m_YouWon.tag = "YouWonv1.0.1";
		// The submit buttons are added after the panel has been hidden and recorded. They still
		// sit under it and are reachable once it shows.
		Submit("SubmitClickedInYouWon", _menu.m_YouWon, _inGame);
		_menu.m_YouLost = Panel("YouLost", _inGame, _inGame, false, "YouLost", "RetryInRetry", "OnHangerClickedFromYouLost", "RetreatClickedInLost");
		_menu.m_YouLost.tag = "YouLostv1.0.1";
		Submit("SubmitClickedInYouLost", _menu.m_YouLost, _inGame);
		_menu.m_RetryQuit = Panel("RetryQuit", _inGame, _inGame, false, "QuitInRetry");
		_menu.m_ContinueQuit = Panel("ContinueQuit", _inGame, _inGame, false, "QuitInWonClicked", "QuitInLostClicked");
		_menu.m_ConfirmationMessage = Panel("ConfirmationMessage", _inGame, _inGame, false, "YesClickedInConfirmation", "noClickedInConfirmation", "ContinueInWonClicked");
		_menu.m_ConfirmationMessageWin = Panel("ConfirmationMessageWin", _inGame, _inGame, false, "YesClickedInConfirmationWin", "noClickedInConfirmationWin");
		_menu.m_ConfirmationMessageLost = Panel("ConfirmationMessageLost", _inGame, _inGame, false, "YesClickedInConfirmationLost", "noClickedInConfirmationLost");
		_menu.m_Input = Panel("Input", _inGame, _inGame, false, "SubmitName");
		Make("NameInput", _menu.m_Input).AddComponent<UIInput>();
		_menu.m_EnableLabel = Panel("EnableLabel", _inGame, _inGame, false);
		_menu.m_EnableLabelAlertBadWords = Panel("EnableLabelAlertBadWords", _inGame, _inGame, false);
		_menu.m_Exit = Panel("Exit", _inGame, _inGame, false, "ExitYes", "ExitNo");
		_menu.m_LevelObjective = new GameObject[5];
		for(int i = 0; i < _menu.m_LevelObjective.Length; i++)
		{
			_menu.m_LevelObjective[i] = Panel("LevelObjective" + (i + 1), _inGame, _inGame, false);
			// Each of the five level objective panels gets a CheckDeltaTime pointing back at the
			// menu.
			_menu.m_LevelObjective[i].AddComponent<CheckDeltaTime>().m_InGameMenu = _menu;
		}

		// The GUI holder starts inactive along with its Time, Caution and Wave labels. The state
		// report's clock reads the label tagged Time.
		GameObject _gui = Make("ActivateGuiManager", _inGame);
		_gui.AddComponent<GUIManager>();
		_gui.AddComponent<CountDownTimer>();
		_gui.AddComponent<EnemyWaveNotification>();
		foreach(string label in new string[] { "Time", "Caution", "Wave" })
		{
			GameObject _label = Make(label + "Label", _gui);
			_label.tag = label;
			_label.AddComponent<UILabel>();
		}
		_gui.SetActive(false);
		_menu.m_ActivateGuiManager = _gui;

		// Each scene gets its own TouchInput object.
		Make("TouchInput", null).AddComponent<TouchInput>();
		GamePlayManager _gamePlay = Tagged<GamePlayManager>("GamePlayManager", "GamePlayManager");
		_gamePlay.m_LevelMaterials = m_Skyboxes;
		_gamePlay.m_WinPanelToActivate = _menu.m_YouWon;
		_gamePlay.m_LosePanelToActivate = _menu.m_YouLost;
		GameObject _gameOver = Panel("GameOverBG", _inGame, _inGame, false);
		_gamePlay.m_GameOverBG = _gameOver.AddComponent<UISprite>();
		_gamePlay.m_InGameMenu = _inGame;
		// Five entries per level, one for each stage. Levels 1 and 2 use 5, levels 3 and 4 use 4,
		// and level 5 uses 3. Every stage's wave limit is 2.
		_gamePlay.m_Level1StageWiseEnemyMobSpawnRate = new List<int> { 5, 5, 5, 5, 5 };
		_gamePlay.m_Level2StageWiseEnemyMobSpawnRate = new List<int> { 5, 5, 5, 5, 5 };
		_gamePlay.m_Level3StageWiseEnemyMobSpawnRate = new List<int> { 4, 4, 4, 4, 4 };
		_gamePlay.m_Level4StageWiseEnemyMobSpawnRate = new List<int> { 4, 4, 4, 4, 4 };
		_gamePlay.m_Level5StageWiseEnemyMobSpawnRate = new List<int> { 3, 3, 3, 3, 3 };
		_gamePlay.m_Level1StageWiseWaveLimit = new List<int> { 2, 2, 2, 2, 2 };
		_gamePlay.m_Level2StageWiseWaveLimit = new List<int> { 2, 2, 2, 2, 2 };
		_gamePlay.m_Level3StageWiseWaveLimit = new List<int> { 2, 2, 2, 2, 2 };
		_gamePlay.m_Level4StageWiseWaveLimit = new List<int> { 2, 2, 2, 2, 2 };
		_gamePlay.m_Level5StageWiseWaveLimit = new List<int> { 2, 2, 2, 2, 2 };

		// The cross links are set only after every object they name exists.
		_menu.m_GamePlayManager = _gamePlay;
		_enemyManager.m_InGameMenu = _menu;
		_interrupt.m_InGameMenu = _menu;
		_interrupt.m_GamePlayManager = _gamePlay;
		_interrupt.m_PanelScreen = _menu.m_PanelScreen;
		_interrupt.m_PauseScreen = _menu.m_PauseScreen;

		// Each touch zone carries a GuiResolutionIndependant set to one stick. All four are handed
		// to DisableNavigation as the objects it deactivates.
		DisableNavigation _navigation = Make("Navigation", null).AddComponent<DisableNavigation>();
		_navigation.m_DeactivationObjects = new GameObject[]
		{
			TouchZone("FireZone", GuiResolutionIndependant.Sticks.FIRE),
			TouchZone("PauseZone", GuiResolutionIndependant.Sticks.PAUSE),
			TouchZone("SecondaryWeaponZone", GuiResolutionIndependant.Sticks.SECONDARYWEAPON),
			TouchZone("CameraNavZone", GuiResolutionIndependant.Sticks.CAMERANAV)
		};

		GameObject _debugging = Make("Debugging", null);
		// The GUIText is added before Debugging, so it is on the object when Debugging is added.
		_debugging.AddComponent<GUIText>();
		_debugging.AddComponent<Debugging>();

		GameObject _radar = Make("RadarCamera", null);
		_radar.AddComponent<Camera>();
		UIViewport _viewport = _radar.AddComponent<UIViewport>();
		// The radar viewport corners are (-2, 1) and (2, -1) at z 10, a 4 by 2 rectangle.
		_viewport.topLeft = At(Make("RadarTopLeft", null), -2f, 1f, 10f).transform;
		_viewport.bottomRight = At(Make("RadarBottomRight", null), 2f, -1f, 10f).transform;

		Make("InnerCircle", null).AddComponent<MoveTheInnerCircleFront>();

		// The Destroyer sits 15 units behind the camera with radius 8. It stays on layer 0, which
		// no ignored pair touches, so rockets of both sides can meet it.
		GameObject _destroyer = At(Make("Destroyer", null), 0f, 0f, -15f);
		Shape(_destroyer, 8f, 0);
		_destroyer.AddComponent<Destroyer>();
	}

	static GameObject Alert(string a_Tag, GameObject a_Parent)
	{
		GameObject _alert = Make(a_Tag, a_Parent);
		_alert.tag = a_Tag;
		// Indicators start hidden.
		_alert.SetActive(false);
		return _alert;
	}

	static void Submit(string a_Handler, GameObject a_Panel, GameObject a_Target)
	{
		// A submit button is a normal handler button plus the NGUI button parts and DisableSubmit.
		GameObject _submit = Button(a_Handler, a_Panel, a_Target);
		_submit.AddComponent<UIButtonOffset>();
		_submit.AddComponent<UIButton>();
		_submit.AddComponent<UIButtonScale>();
		_submit.AddComponent<DisableSubmit>();
	}

	static GameObject TouchZone(string a_Name, GuiResolutionIndependant.Sticks a_Stick)
	{
		GameObject _zone = Make(a_Name, null);
		_zone.AddComponent<GUITexture>();
		_zone.AddComponent<GuiResolutionIndependant>().m_Sticks = a_Stick;
		return _zone;
	}

	/// <summary>Every stage of every level sends one formation a wave, fighters on odd stages and bombers on even ones.</summary>
	static void Waves(EnemyManager a_EnemyManager)
	{
		// Reads EnemyManager's public instance fields through reflection and fills each one whose
		// name ends in WaveType with a one-formation list. SetValue throws ArgumentException if
		// such a field can't hold a List<GameObject>.
		foreach(System.Reflection.FieldInfo field in typeof(EnemyManager).GetFields())
		{
			if(field.Name.EndsWith("WaveType"))
			{
				// "Stage" has five letters, so the character right after it is the stage digit.
				// For a field named like Level2Stage3WaveType this gives '3' - '0' = 3: odd, so
				// fighters; stage 4 would give bombers.
				int _stage = field.Name[field.Name.IndexOf("Stage") + 5] - '0';
				field.SetValue(a_EnemyManager, new List<GameObject> { _stage % 2 == 1 ? m_Formation1 : m_Formation2 });
			}
		}
	}
}
