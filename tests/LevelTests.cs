using System.Linq;
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	static GameObject Player { get { return GameObject.Find("Player"); } }
	static N_GameManager Manager { get { return Find<N_GameManager>("GameManager"); } }

	[Fact]
	public void GasBrakeAndSteeringDriveThePlayerAndTheHudShowsTheRun() {
		Load("Level");
		Land();
		Input.SetButton("Gas", true);
		Engine.Run(1f);
		Assert.InRange(Manager.PlayerSpeed, 15f, 25f);
		Assert.True(Player.transform.position.z > 10f);
		Assert.Equal(((int)(Manager.PlayerSpeed * 4)).ToString(), Shown("HizText"));
		Assert.True(Manager.LevelScoreInt > 0);
		Assert.Equal(Manager.LevelScoreInt.ToString(), Shown("ScoreText"));
		Assert.Equal(4, Manager.LaneMaxCount);

		Engine.Run(6f);
		Assert.Equal(65f, Manager.PlayerSpeed);
		Input.SetButton("Gas", false);
		Input.SetButton("Brake", true);
		Engine.Run(3f);
		Assert.Equal(10f, Manager.PlayerSpeed);

		Input.SetButton("Brake", false);
		float x = Player.transform.position.x;
		Input.SetAxis("Horizontal", -0.3f);
		Engine.Run(0.5f);
		Assert.True(Player.transform.position.x < x - 1f);
		Assert.Equal("0", Shown("AltinText"));
		Assert.Equal(Manager.PassedCars.ToString(), Shown("SollamaText"));
	}

	[Fact]
	public void TheLaneCapRisesEachMinuteUpToSeven() {
		Load("Level");
		Manager.LaneMaxCount = 5;
		Engine.Run(1f);
		Assert.Equal(6, Manager.LaneMaxCount);
		Engine.Run(60f);
		Assert.Equal(7, Manager.LaneMaxCount);
		Engine.Run(60f);
		Assert.Equal(7, Manager.LaneMaxCount);
	}

	[Fact]
	public void LeavingTheRoadEndsTheRunAndSavesItAfterSevenTenthsOfASecond() {
		Load("Level");
		Engine.Run(0.5f);
		Player.transform.position = new Vector3(18.9f, 1f, Player.transform.position.z);
		Engine.RunFrame();
		Assert.False(Manager.isGameOver);

		Manager.Coins = 2;
		Manager.PassedCars = 3;
		Player.transform.position = new Vector3(19.5f, 1f, Player.transform.position.z);
		Engine.RunFrame();
		Assert.True(Manager.isGameOver);
		Assert.False(Manager.ControlUI.activeSelf);
		Assert.False(Manager.HUDUI.activeSelf);
		int score = Manager.LevelScoreInt;
		Engine.Run(0.6f);
		Assert.Equal("Level", Engine.LoadedScene);
		Assert.Equal(0, PlayerPrefs.GetInt("LG_Coins"));
		Assert.Single(Manager.GetComponent<AudioSource>().Played, Manager.GameOverSound);
		Engine.Run(0.2f);
		Assert.Equal("GameOver", Engine.LoadedScene);
		Assert.Equal(2, PlayerPrefs.GetInt("LG_Coins"));
		Assert.Equal(3, PlayerPrefs.GetInt("LG_PassedCars"));
		Assert.Equal(score, PlayerPrefs.GetInt("LG_LevelScore"));
	}

	[Fact]
	public void TheGameOverScreenCountsCoinsIntoTheScoreSavesAndPostsIt() {
		PlayerPrefs.SetInt("LG_Coins", 2);
		PlayerPrefs.SetInt("LG_PassedCars", 17);
		PlayerPrefs.SetInt("LG_LevelScore", 50);
		PlayerPrefs.SetInt("HighScore", 40);
		PlayerPrefs.SetString("Level_Name", "Level_Bridge");
		Singleton<UM_GameServiceManager>.Instance.Connect();
		Load("GameOver");
		M_GO_Menu menu = Find<M_GO_Menu>("GOMenu");
		M_GO_Material ground = Find<M_GO_Material>("GOGround");
		Assert.Same(ground.BridgeMat, ground.GetComponent<Renderer>().material);
		GOManager crash = Find<GOManager>("GOManager");
		Assert.Equal(new[] { crash.CrashSound }, crash.GetComponent<AudioSource>().Played);

		Engine.Run(2.9f);
		Assert.Equal("50", Shown("ScoreText"));
		Assert.Equal("2", Shown("AltinText"));
		Assert.Equal("17", Shown("SollamaText"));
		Engine.Run(0.2f);
		Assert.Equal("51", Shown("ScoreText"));
		Assert.Equal("1", Shown("AltinText"));
		Assert.Single(menu.GetComponent<AudioSource>().Played, menu.ScoreSound);
		Engine.Run(1f);
		Assert.Equal("52", Shown("ScoreText"));
		Assert.False(menu.GOUI.activeSelf);
		Engine.Run(1f);
		Assert.Equal(52, PlayerPrefs.GetInt("GO_LevelScore"));
		Assert.Equal(52, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(52, Singleton<UM_GameServiceManager>.Instance.Scores["YOUR_LEADERBOARD_ID"]);
		Assert.True(menu.GOUI.activeSelf);

		menu.ClickSound();
		Assert.Equal(menu.clickSound, menu.GetComponent<AudioSource>().Played.Last());
		menu.Replay();
		Engine.RunFrame();
		Assert.Equal("Level_Selector", Engine.LoadedScene);
		Load("GameOver");
		Find<M_GO_Menu>("GOMenu").MainMenu();
		Engine.RunFrame();
		Assert.Equal("Menu", Engine.LoadedScene);
	}

	[Fact]
	public void TheHighScoreIsSavedOnlyWhenBeatenAndPostedOnlyWhileConnected() {
		PlayerPrefs.SetInt("LG_LevelScore", 30);
		PlayerPrefs.SetInt("HighScore", 40);
		PlayerPrefs.SetString("Level_Name", "Level_Desert");
		Load("GameOver");
		M_GO_Material ground = Find<M_GO_Material>("GOGround");
		Assert.Same(ground.DesertMat, ground.GetComponent<Renderer>().material);
		Engine.Run(3.1f);
		Assert.Equal(30, PlayerPrefs.GetInt("GO_LevelScore"));
		Assert.Equal(40, PlayerPrefs.GetInt("HighScore"));
		Assert.Empty(Singleton<UM_GameServiceManager>.Instance.Scores);

		Find<M_GO_Menu>("GOMenu").GOScoreSubmit();
		Assert.Equal(40, Singleton<UM_GameServiceManager>.Instance.Scores["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void TheButtonsSwitchFormsTheAnimationEventsFinishAndTheRobotJumps() {
		Load("Level");
		N_TransformController forms = Player.GetComponent<N_TransformController>();
		BoxCollider[] colliders = Player.GetComponents<BoxCollider>();
		Engine.RunFrame();
		Assert.True(forms.RiggedGO.activeSelf);
		Assert.False(forms.SahinGO.activeSelf);
		Assert.Equal(3, Manager.TransformStatus);
		Assert.True(colliders[0].enabled);
		Assert.False(colliders[1].enabled);
		Assert.True(GameObject.Find("JumpButton").activeSelf);
		Assert.Null(GameObject.Find("ToRobotButton"));

		Land();
		Input.SetButton("Jump", true);
		Engine.Run(0.1f);
		Input.SetButton("Jump", false);
		Assert.Equal(10f, Player.GetComponent<Rigidbody>().velocity.y);
		Assert.True(forms.RiggedGO.GetComponent<Animator>().GetBool("animJump"));

		Input.SetButton("TransformToCar", true);
		Engine.Run(0.05f);
		Input.SetButton("TransformToCar", false);
		Assert.False(Manager.isRobot);
		Assert.Equal(2, Manager.TransformStatus);
		Assert.False(forms.RiggedGO.activeSelf);
		Assert.True(forms.TransformGO.activeSelf);
		Assert.False(colliders[0].enabled);
		Assert.True(colliders[1].enabled);
		Assert.Null(GameObject.Find("JumpButton"));
		Assert.True(GameObject.Find("ToRobotButton").activeSelf);
		forms.TransformGO.SendMessage("toSahinEnd");
		Assert.True(forms.SahinGO.activeSelf);
		Assert.False(forms.TransformGO.activeSelf);
		Assert.Equal(1, Manager.TransformStatus);

		Land();
		Player.GetComponent<Rigidbody>().velocity = Vector3.zero;
		Input.SetButton("TransformToRobot", true);
		Engine.Run(0.05f);
		Input.SetButton("TransformToRobot", false);
		Assert.True(Manager.isRobot);
		Assert.False(forms.SahinGO.activeSelf);
		Assert.Equal(12f, Player.GetComponent<Rigidbody>().velocity.y);
		forms.TransformGO.transform.position = new Vector3(5f, 1f, 40f);
		forms.TransformGO.SendMessage("toRobotEnd");
		Assert.True(forms.RiggedGO.activeSelf);
		Assert.Equal(40f, forms.RiggedGO.transform.position.z);
		Assert.Equal(3, Manager.TransformStatus);
		Assert.True(Manager.isRobotEnd);
	}

	[Fact]
	public void TheMenuModelChangesFormEveryTenSecondsOrByArrowKeys() {
		Load("Menu");
		TransformControllerMenu model = Find<TransformControllerMenu>("MenuModel");
		Engine.Run(9.9f);
		Assert.True(model.isRobot);
		Engine.Run(0.2f);
		Assert.False(model.isRobot);
		Assert.False(model.RiggedGO.activeSelf);
		Assert.True(model.TransformGO.activeSelf);
		Assert.Single(model.GetComponent<AudioSource>().Played, model.TransformSound);
		model.TransformGO.SendMessage("toSahinEnd");
		Assert.True(model.SahinGO.activeSelf);
		Assert.False(model.TransformGO.activeSelf);

		Input.SetKey(KeyCode.RightArrow, true);
		Engine.RunFrame();
		Input.SetKey(KeyCode.RightArrow, false);
		Assert.True(model.isRobot);
		Assert.False(model.SahinGO.activeSelf);
		model.TransformGO.SendMessage("toRobotEnd");
		Assert.True(model.RiggedGO.activeSelf);
	}

	static CarDrive[] Traffic() {
		return Find<N_CarPool>("Spawner").Cars.Select(c => c.GetComponent<CarDrive>()).ToArray();
	}

	[Fact]
	public void TrafficIsSpawnedAheadUpToTheLaneCapDrivesIsPassedAndReused() {
		Load("Level");
		Land();
		Input.SetButton("Gas", true);
		float[] centres = { 1.7f, 4.1f, 6.5f, 8.8f };
		int spawned = 0;
		int atTargetSpeed = 0;
		for (int second = 0; second < 12; second++) {
			Engine.Run(1f);
			CarDrive[] driving = Traffic().Where(c => !c.parked).ToArray();
			Assert.InRange(driving.Length, 1, Manager.LaneMaxCount);
			foreach (CarDrive car in driving) {
				Assert.InRange(car.CarTargetSpeed, 5f, 20f);
				Assert.True(car.GetComponent<Rigidbody>().velocity.z >= 0f);
				Assert.InRange(car.transform.position.z, Player.transform.position.z - 20f, Player.transform.position.z + 80f);
			}
			spawned += driving.Count(c => centres.Contains(c.transform.position.x));
			atTargetSpeed += driving.Count(c => System.Math.Abs(c.CarSpeed - c.CarTargetSpeed) < 1f);
		}
		Assert.True(spawned > 0);
		Assert.True(atTargetSpeed > 0);
		Assert.True(Manager.PassedCars > Traffic().Length);

		CarDrive pushed = Traffic().First(c => !c.parked);
		GameObject other = Traffic().First(c => c != pushed).gameObject;
		other.transform.position = new Vector3(pushed.transform.position.x - 1f, 0.5f, pushed.transform.position.z);
		Vector3 before = pushed.GetComponent<Rigidbody>().velocity;
		pushed.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
		Assert.True(pushed.Crashed);
		Assert.Equal(before.x + 3f, pushed.GetComponent<Rigidbody>().velocity.x);
		Assert.Single(pushed.GetComponent<AudioSource>().Played, pushed.SmallCrash);

		pushed.Parket();
		pushed.transform.position = other.transform.position + new Vector3(1f, 0f, 0f);
		pushed.ReSpawn();
		pushed.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
		Assert.Equal(new Vector3(3f, 0f, 3f), pushed.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void NoCarIsSpawnedOnALaneThatADrivingCarTakesNearTheSpawner() {
		Load("Level");
		CarDrive[] cars = Traffic();
		Manager.LaneMaxCount = cars.Length;
		CarDrive held = cars[0];
		held.ReSpawn();
		Transform spawner = GameObject.Find("Spawner").transform;
		int spawned = 0;
		for (int frame = 0; frame < 60 * 20; frame++) {
			bool[] wasParked = cars.Select(c => c.parked).ToArray();
			held.transform.position = new Vector3(6.5f, 0.5f, spawner.position.z + 19f);
			Engine.RunFrame();
			for (int i = 1; i < cars.Length; i++) {
				if (wasParked[i] && !cars[i].parked) {
					spawned++;
					Assert.NotEqual(6.5f, cars[i].transform.position.x);
				}
			}
		}
		Assert.True(spawned > 5);
	}

	[Fact]
	public void OnATwoWayRoadCarsOnLanesThreeAndFourComeTowardThePlayer() {
		PlayerPrefs.SetInt("WayDirection", 2);
		Load("Level");
		Engine.Run(2.1f);
		Assert.Contains(Find<N_CarPool>("Spawner").Cars, c => !c.GetComponent<CarDrive_TWays>().parked);

		CarDrive_TWays[] cars = Find<N_CarPool>("Spawner").Cars.Select(c => c.GetComponent<CarDrive_TWays>()).Where(c => c.parked).ToArray();
		float z = Player.transform.position.z;
		cars[0].transform.position = new Vector3(1.7f, 0.5f, z + 40f);
		cars[0].ReSpawn();
		cars[1].transform.position = new Vector3(8.8f, 0.5f, z + 60f);
		cars[1].ReSpawn();
		Engine.RunFrame();
		Assert.True(cars[0].WrongWay);
		Assert.True(cars[0].GetComponent<Rigidbody>().velocity.z < 0f);
		Assert.Equal(180f, cars[0].transform.eulerAngles.y, 3);
		Assert.False(cars[1].WrongWay);
		Assert.True(cars[1].GetComponent<Rigidbody>().velocity.z >= 0f);

		for (int crash = 0; crash < 2; crash++) {
			cars[0].Parket();
			cars[0].transform.position = new Vector3(1.7f, 0.5f, z + 40f);
			cars[0].ReSpawn();
			cars[0].gameObject.SendMessage("OnCollisionEnter", new Collision(cars[1].gameObject));
			Assert.Equal(new Vector3(-3f, 0f, 0f), cars[0].GetComponent<Rigidbody>().velocity);
		}
	}

	[Fact]
	public void ACoinTouchedByThePlayerCountsOnceUntilItsAnimationEnds() {
		Load("Level");
		GameObject coin = GameObject.Find("Coin1");
		BoxCollider player = Player.GetComponent<BoxCollider>();
		coin.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
		Assert.Equal(0, Manager.Coins);
		coin.SendMessage("OnTriggerEnter", player);
		coin.SendMessage("OnTriggerEnter", player);
		Assert.Equal(1, Manager.Coins);
		Assert.True(coin.GetComponent<Animator>().GetBool("action"));
		coin.SendMessage("ActionEnd");
		Assert.False(coin.GetComponent<Animator>().GetBool("action"));
		coin.SendMessage("OnTriggerEnter", player);
		Assert.Equal(2, Manager.Coins);
		Engine.RunFrame();
		Assert.Equal("2", Shown("AltinText"));
	}

	[Fact]
	public void ThePauseButtonStopsAndResumesTheRunAndTheMenusLoad() {
		Load("Level");
		M_PauseMenu pause = Find<M_PauseMenu>("PauseMenu");
		Engine.Run(0.5f);
		pause.PauseButton();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(pause.PauseUI.activeSelf);
		Assert.False(pause.ControlUI.activeSelf);
		float z = Player.transform.position.z;
		int score = Manager.LevelScoreInt;
		Engine.Run(1f);
		Assert.Equal(z, Player.transform.position.z);
		Assert.Equal(score, Manager.LevelScoreInt);

		pause.PauseButton();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(pause.PauseUI.activeSelf);
		Assert.True(pause.ControlUI.activeSelf);
		Engine.Run(0.5f);
		Assert.True(Player.transform.position.z > z);

		pause.Replay();
		Engine.RunFrame();
		Assert.Equal("Level", Engine.LoadedScene);
		Engine.RunFrame();
		Find<M_PauseMenu>("PauseMenu").MainMenu();
		Engine.RunFrame();
		Assert.Equal("Menu", Engine.LoadedScene);
	}

	[Fact]
	public void CamerasFollowThePlayerAfterTheirDelayAndEaseToTheDeathView() {
		Load("Level");
		GameObject camera = GameObject.Find("Main Camera");
		CameraFollow older = new GameObject("OlderCamera").AddComponent<CameraFollow>();
		CameraFollow2 older2 = new GameObject("OlderCamera2").AddComponent<CameraFollow2>();
		older.FollowObject = older2.FollowObject = Player;
		older.FollowZ = older2.FollowZ = 9f;
		Engine.Run(0.9f);
		Assert.Equal(0f, camera.transform.position.z);
		Engine.Run(0.3f);
		Assert.Equal(Player.transform.position.z - 9f, camera.transform.position.z, 0);
		Assert.Equal(4f + 1f / 1.5f, camera.transform.position.y, 3);
		Assert.Equal(0f, older.transform.position.z);
		Engine.Run(1f);
		Assert.Equal(Player.transform.position.z - 9f, older.transform.position.z, 0);
		Assert.Equal(Player.transform.position.z - 9f, older2.transform.position.z, 0);

		Manager.GetCrash();
		Engine.Run(0.6f);
		Vector3 dead = Player.transform.position + new Vector3(0f, 6f, 20f);
		foreach (GameObject follower in new[] { camera, older.gameObject, older2.gameObject }) {
			Assert.InRange(follower.transform.position.z, Player.transform.position.z, dead.z);
			Assert.InRange(follower.transform.position.y, 4.5f, dead.y);
		}
	}

	[Fact]
	public void TheMenuCamerasSwayFromSideToSide() {
		Load("Menu");
		GameObject camera = GameObject.Find("Main Camera");
		MenuCameraMove older = new GameObject("OlderCamera").AddComponent<MenuCameraMove>();
		Engine.Run(3.9f);
		Assert.Equal(-0.002f * 235, camera.transform.position.x, 2);
		Assert.Equal(-0.002f * 234, older.transform.position.x, 2);
		Engine.Run(4f);
		Assert.InRange(camera.transform.position.x, -0.05f, 0f);
		Assert.InRange(older.transform.position.x, -0.05f, 0f);
	}

	[Fact]
	public void RoadAndSceneryLeapfrogAheadAndTheSpawnersFollowThePlayersDepth() {
		Load("Level");
		GameObject player = Player;
		RoadScrollPhysic older = new GameObject("OlderRoad").AddComponent<RoadScrollPhysic>();
		older.Player = player;
		older.RoadA = new GameObject("OlderRoadA");
		older.RoadB = new GameObject("OlderRoadB");
		older.RoadB.transform.position = new Vector3(0f, 0f, 100f);
		SpawnerScroll olderSpawner = new GameObject("OlderSpawner").AddComponent<SpawnerScroll>();
		olderSpawner.FollowObject = player;
		olderSpawner.FollowZ = 30f;
		player.transform.position = new Vector3(6.5f, 1f, 130f);
		Engine.RunFrame();
		Assert.Equal(400f, GameObject.Find("RoadA").transform.position.z);
		Assert.Equal(400f, GameObject.Find("EnvA").transform.position.z);
		Assert.Equal(200f, GameObject.Find("RoadB").transform.position.z);
		Assert.Equal(200f, older.RoadA.transform.position.z);
		Assert.Equal(100f, older.RoadB.transform.position.z);
		Assert.Equal(player.transform.position.z + 60f, GameObject.Find("Spawner").transform.position.z);
		Assert.Equal(player.transform.position.z + 30f, olderSpawner.transform.position.z);
	}
}
