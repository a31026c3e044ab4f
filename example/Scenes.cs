/*
 * Builds every scene of the game in code and hands each builder to Engine.Register under the scene
 * name the scripts load. The level scenes share one builder, Level(bool); the parameterless
 * Level() picks the road type from PlayerPrefs when the scene is built, so WayDirection must be
 * set before the level loads. Small helpers (Panel, Label, Sound, Piece, Road, Textures) each make
 * one named object or asset set. Within a builder the order of steps matters wherever an object is
 * later found by name, as with IOS_Android in Menu.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: each scene's objects, made in code with the values a designer would set in
/// the Inspector, registered under every name the scripts load. Clips, materials and textures are
/// blank placeholders. The tests build their scenes here too.
/// </summary>
public static class Scenes {

	public static void Register() {
		Engine.Register("Splash", Splash);
		Engine.Register("Menu", Menu);
		Engine.Register("Level_Selector", LevelSelector);
		// Level_Bridge, Level_Desert and Level all map to the parameterless Level(), so their road
		// type depends on the WayDirection pref at build time, not on the scene name.
		Engine.Register("Level_Bridge", Level);
		Engine.Register("Level_Desert", Level);
		Engine.Register("Level", Level);
		// The older selector's levels: 1 and 2 rocky, 3 and 4 bridge; 2 and 4 are its two-way choices.
		Engine.Register("Level_1", () => Level(false));
		Engine.Register("Level_2", () => Level(true));
		Engine.Register("Level_3", () => Level(false));
		Engine.Register("Level_4", () => Level(true));
		Engine.Register("GameOver", GameOver);
	}

	public static void Splash() {
		new GameObject("Splash").AddComponent<S_Splash>();
	}

	public static void Menu() {
		GameObject managerObject = new GameObject("MenuManager");
		MenuManager manager = managerObject.AddComponent<MenuManager>();
		managerObject.AddComponent<AudioSource>();
		manager.OptionsUI = Panel("OptionsUI", false);
		manager.LeaderboardUI = Panel("LeaderboardUI", false);
		manager.ShopUI = Panel("ShopUI", false);
		manager.ColorChangerUI = Panel("ColorChangerUI", false);
		manager.MusicTextObject = Label("MusicText");
		manager.SfxTextObject = Label("SfxText");
		manager.ControlTextObject = Label("ControlText");
		manager.HSTextObject = Label("HighScoreText");
		manager.SesAcik = Panel("SesAcik");
		manager.Seskapali = Panel("Seskapali");
		manager.clickSound = new AudioClip("click");

		// Labels fills the component's L_ fields by reflection, so an L_ field added to M_Language
		// gets its label here with no change to this builder.
		Labels(new GameObject("Language").AddComponent<M_Language>());
		MenuActions();
		// The Find looks up the IOS_Android object that MenuActions made on the line before, so
		// MenuActions has to run first.
		GameObject.Find("IOS_Android").AddComponent<AndroidPopUp>();
		GameObject.Find("IOS_Android").AddComponent<AndroidNativeShare>().shareTexture = new Texture2D("share");

		N_PlayerTransformMaterial_Pref colour = new GameObject("ColorChanger").AddComponent<N_PlayerTransformMaterial_Pref>();
		colour.Mat = new Material("menu model");
		colour.MatTex = Textures("menu model");
		new GameObject("Ads").AddComponent<A_LoadInterstitial>();

		GameObject model = new GameObject("MenuModel");
		TransformControllerMenu controller = model.AddComponent<TransformControllerMenu>();
		model.AddComponent<AudioSource>();
		controller.TransformSound = new AudioClip("transform");
		controller.RiggedGO = new GameObject("MenuRobot");
		controller.SahinGO = new GameObject("MenuCar");
		controller.TransformGO = new GameObject("MenuTransform");
		foreach (GameObject form in new[] { controller.RiggedGO, controller.SahinGO, controller.TransformGO }) {
			// Every form gets the very same Material object as colour.Mat, not a copy, so a
			// texture set on colour.Mat shows on robot, car and transform alike.
			form.AddComponent<Renderer>().material = colour.Mat;
		}
		controller.TransformGO.AddComponent<Animator>();
		TransformEndMenu end = controller.TransformGO.AddComponent<TransformEndMenu>();
		end.RiggedGO = controller.RiggedGO;
		end.SahinGO = controller.SahinGO;
		end.TransformGO = controller.TransformGO;

		new GameObject("Main Camera").AddComponent<M_MenuCameraMove>();
		Voice voice = Sound("Voice").AddComponent<Voice>();
		voice.VoiceType = 1;
		voice.menuVoices = new[] { new AudioClip("menu voice 1"), new AudioClip("menu voice 2") };
		Sound("Music").AddComponent<Music>().musics = new[] { new AudioClip("music tr"), new AudioClip("music") };
		Sound("Background").AddComponent<M_Background_Voice>().background = new AudioClip("background");
	}

	public static void LevelSelector() {
		M_Level_Selector selector = new GameObject("LevelSelector").AddComponent<M_Level_Selector>();
		selector.LSUI = Panel("LSUI");
		selector.WayUI = Panel("WayUI", false);
		selector.LandUI = Panel("LandUI");
	}

	/// <summary>The two-way road chosen in the level selector carries the oncoming-traffic cars.</summary>
	public static void Level() {
		// GetInt returns 0 for a missing key, so an unset pref gives the one-way road; only the
		// value 2 gives two-way.
		Level(PlayerPrefs.GetInt("WayDirection") == 2);
	}

	public static void Level(bool twoWays) {
		GameObject managerObject = Sound("GameManager");
		N_GameManager manager = managerObject.AddComponent<N_GameManager>();
		manager.Control1 = Panel("Control1");
		manager.Control2 = Panel("Control2");
		manager.Control3 = Panel("Control3", false);
		manager.GameOverUI = Panel("GameOverUI", false);
		manager.ControlUI = Panel("ControlUI");
		manager.HUDUI = Panel("HUDUI");
		manager.FrameRate = 60;
		manager.LaneMaxCount = 3;
		manager.GameOverSound = new AudioClip("game over");

		// The player starts at x 6.5, the same x as every coin below. Program's Drive counts a
		// coin as touched when |dx| < 1.5 and |dz| < 2, so the player picks up all three coins by
		// holding this lane.
		GameObject player = Sound("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(6.5f, 1f, 0f);
		N_PlayerControl control = player.AddComponent<N_PlayerControl>();
		N_TransformController transformer = player.AddComponent<N_TransformController>();
		player.AddComponent<BoxCollider>().size = new Vector3(1f, 4.22f, 1f);
		player.AddComponent<BoxCollider>().size = new Vector3(2f, 1.2f, 4.5f);
		player.AddComponent<Rigidbody>();
		control.GasMomentum = 0.2f;
		control.BreakMomentum = 0.5f;
		control.AudioJump = new AudioClip("jump");

		GameObject car = Sound("Sahin");
		car.GetComponent<AudioSource>().clip = new AudioClip("engine");
		car.AddComponent<N_SFXSound>();
		car.AddComponent<N_SahinAnimation>().transformSpeed = 0.1f;
		car.AddComponent<Renderer>();
		car.AddComponent<N_PlayerColor>();
		GameObject wheel = new GameObject("Wheel");
		wheel.AddComponent<Animation>();
		wheel.AddComponent<TekerAnimasyon>();

		GameObject robot = Sound("Robot");
		robot.AddComponent<Animator>();
		robot.AddComponent<N_RobotSound>().AudioStep = new AudioClip("step");
		robot.AddComponent<Renderer>();
		// One Material is made per robot texture and named after it, so Mats keeps the Textures
		// order: index 0 white through index 4 blue.
		robot.AddComponent<N_PlayerRobotMaterial>().Mats = Textures("robot").Select(t => new Material(t.name)).ToArray();

		GameObject morph = new GameObject("Transform");
		morph.AddComponent<Animator>();
		N_TransformEnd end = morph.AddComponent<N_TransformEnd>();
		N_PlayerTransformMaterial morphMaterial = morph.AddComponent<N_PlayerTransformMaterial>();
		// The chained assignment makes the renderer's material and morphMaterial.Mat one and the
		// same object.
		morphMaterial.Mat = morph.AddComponent<Renderer>().material = new Material("transform");
		morphMaterial.MatTex = Textures("transform");
		// The car, robot and morph objects are wired into every component that needs them in one
		// place; a new holder must get these same references.
		control.SahinGO = transformer.SahinGO = end.SahinGO = car;
		control.RiggedGO = transformer.RiggedGO = end.RiggedGO = robot;
		transformer.TransformGO = end.TransformGO = morph;
		new GameObject("Shadow").AddComponent<N_ShadowRotater>().PlayerParent = player;

		// Program finds this object by the name Ground and passes it to the player's
		// OnCollisionEnter.
		new GameObject("Ground").tag = "Ground";
		GameObject cameraObject = new GameObject("Main Camera");
		N_CameraFollow follow = cameraObject.AddComponent<N_CameraFollow>();
		follow.FollowObject = player;
		follow.FollowY = 4f;
		follow.FollowZ = 9f;
		cameraObject.AddComponent<FPSDisplay>();

		N_RoadScroll scroll = new GameObject("RoadScroll").AddComponent<N_RoadScroll>();
		scroll.Player = player;
		scroll.RoadA = Road("RoadA", 0f);
		// The two road pieces and the two environment pieces start 200 apart, at z 0 and z 200.
		scroll.RoadB = Road("RoadB", 200f);
		scroll.EnvA = Piece("EnvA", 0f);
		scroll.EnvB = Piece("EnvB", 200f);

		GameObject spawner = new GameObject("Spawner");
		N_SpawnerScroll spawnerScroll = spawner.AddComponent<N_SpawnerScroll>();
		spawnerScroll.FollowObject = player;
		spawnerScroll.FollowZ = 60f;
		N_CarPool pool = spawner.AddComponent<N_CarPool>();
		spawner.AddComponent<N_CarSpawner>();
		// Parked cars wait off the road, far ahead where the player never gets.
		pool.Cars = new GameObject[6];
		for (int i = 0; i < pool.Cars.Length; i++) {
			GameObject trafficCar = Sound("Car" + (i + 1));
			trafficCar.tag = "Car";
			// Parked cars sit at z 100000, 100010 and so on up to 100050 for the six cars, so no
			// two share a spot. Their x of -30 lies outside every LaneEdges band.
			trafficCar.transform.position = new Vector3(-30f, 0.5f, 100000f + 10f * i);
			trafficCar.AddComponent<Rigidbody>();
			// N_CarSpawner reads CarDrive first and falls back to CarDrive_TWays, so each car
			// carries exactly one of the two; a car with neither would fail on that fallback.
			if (twoWays) {
				trafficCar.AddComponent<CarDrive_TWays>().SmallCrash = new AudioClip("small crash");
			} else {
				trafficCar.AddComponent<CarDrive>().SmallCrash = new AudioClip("small crash");
			}
			pool.Cars[i] = trafficCar;
		}

		new GameObject("CoinManager").AddComponent<CoinManager>();
		float[] coinDepths = { 80f, 160f, 300f };
		for (int i = 0; i < coinDepths.Length; i++) {
			GameObject coin = new GameObject("Coin" + (i + 1));
			coin.tag = "Coin";
			// Coins lie at z 80, 160 and 300, all on the player's lane at x 6.5.
			coin.transform.position = new Vector3(6.5f, 1f, coinDepths[i]);
			coin.AddComponent<Animator>();
			coin.AddComponent<Coins>();
			coin.AddComponent<N_Rotate>();
		}

		M_PauseMenu pause = new GameObject("PauseMenu").AddComponent<M_PauseMenu>();
		// The pause menu holds the same ControlUI object as the game manager, so both act on one
		// panel.
		pause.ControlUI = manager.ControlUI;
		pause.PauseUI = Panel("PauseUI", false);
		pause.SplashUI = Panel("SplashUI");
		// Program.Shown reads these four labels by the names ScoreText, HizText, SollamaText and
		// AltinText; renaming one breaks that lookup.
		pause.ScoreTextObject = Label("ScoreText");
		pause.HizTextObject = Label("HizText");
		pause.SollamaTextObject = Label("SollamaText");
		pause.AltinTextObject = Label("AltinText");

		N_UIControls buttons = new GameObject("UIControls").AddComponent<N_UIControls>();
		buttons.jumpUI = Panel("JumpButton");
		buttons.ToCarUI = Panel("ToCarButton");
		buttons.ToRobotUI = Panel("ToRobotButton");
	}

	public static void GameOver() {
		GameObject menuObject = Sound("GOMenu");
		M_GO_Menu menu = menuObject.AddComponent<M_GO_Menu>();
		menu.GOUI = Panel("GOUI", false);
		menu.SollamaTextObject = Label("SollamaText");
		menu.AltinTextObject = Label("AltinText");
		menu.ScoreTextObject = Label("ScoreText");
		menu.ScoreSound = new AudioClip("score");
		menu.clickSound = new AudioClip("click");
		// The game-over scene gets its own IOS_Android object from MenuActions, as the menu does.
		MenuActions();

		GameObject ground = new GameObject("GOGround");
		ground.AddComponent<Renderer>();
		M_GO_Material groundMaterial = ground.AddComponent<M_GO_Material>();
		groundMaterial.BridgeMat = new Material("bridge");
		groundMaterial.DesertMat = new Material("desert");
		Sound("GOVoice").AddComponent<M_GO_Voice>().GOVoices = new[] { new AudioClip("game over voice 1"), new AudioClip("game over voice 2") };
		Sound("GOManager").AddComponent<GOManager>().CrashSound = new AudioClip("crash");
	}

	/// <summary>Sets each L_ field of a language component to a new object with a Text.</summary>
	public static void Labels(MonoBehaviour language) {
		// GetFields() with no flags returns only public fields. A field named L_X gets a new
		// object named L_X that carries a Text.
		foreach (FieldInfo field in language.GetType().GetFields().Where(f => f.Name.StartsWith("L_"))) {
			field.SetValue(language, Label(field.Name));
		}
	}

	static void MenuActions() {
		new GameObject("IOS_Android").AddComponent<M_GlobalMenuActions>().shareTexture = new Texture2D("share");
	}

	/// <summary>
	/// Panels start active unless false is passed; OptionsUI, WayUI, GameOverUI and PauseUI are
	/// among those that start hidden.
	/// </summary>
	static GameObject Panel(string name, bool active = true) {
		GameObject panel = new GameObject(name);
		panel.SetActive(active);
		return panel;
	}

	static GameObject Label(string name) {
		GameObject label = new GameObject(name);
		label.AddComponent<Text>();
		return label;
	}

	/// <summary>
	/// Every object made through Sound carries an AudioSource; Level uses this on the Sahin object
	/// at once, setting the engine clip on it.
	/// </summary>
	static GameObject Sound(string name) {
		GameObject sounding = new GameObject(name);
		sounding.AddComponent<AudioSource>();
		return sounding;
	}

	/// <summary>White, red, black, yellow and blue, in the order the colour buttons store.</summary>
	static Texture[] Textures(string name) {
		// For example, Textures("robot") gives "robot white", "robot red", "robot black", "robot
		// yellow" and "robot blue", in that order.
		return new[] { "white", "red", "black", "yellow", "blue" }.Select(c => (Texture)new Texture2D(name + " " + c)).ToArray();
	}

	static GameObject Piece(string name, float z) {
		GameObject piece = new GameObject(name);
		piece.transform.position = new Vector3(0f, 0f, z);
		return piece;
	}

	static GameObject Road(string name, float z) {
		GameObject road = Piece(name, z);
		// The renderer's material getter makes a blank material named after the object, and both
		// textures are set on that same material.
		Material material = road.AddComponent<Renderer>().material;
		material.SetTexture("_MainTex", new Texture2D("asphalt"));
		material.SetTexture("_BumpMap", new Texture2D("asphalt bumps"));
		road.AddComponent<N_Bias>().Bias = -0.5f;
		return road;
	}
}
