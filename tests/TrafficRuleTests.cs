/*
 * Tests CarDrive's lane rules by placing level cars by hand, with x choosing the lane and z the
 * distance ahead of the player, then running the engine. They check Durum (1 while held behind a
 * slower car, 0 otherwise), targetLane, Lane, CarSpeed, parking and the manager's PassedCars.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// CarDrive's lane rules, on cars placed by hand in the level with the spawner switched off.
/// </summary>
public class TrafficRuleTests : SceneTest {

	/// <summary>
	/// The spawner is switched off before the first frame so only the level's own cars move. The
	/// tests address those cars by array index.
	/// </summary>
	static CarDrive[] Cars() {
		Engine.Load("Level");
		GameObject.Find("Spawner").SetActive(false);
		Engine.RunFrame();
		return GameObject.FindGameObjectsWithTag("Car").Select(c => c.GetComponent<CarDrive>()).ToArray();
	}

	/// <summary>
	/// ReSpawn runs after the move, and speed and target speed are both set so the car starts
	/// already at its cruise speed.
	/// </summary>
	static void Drive(CarDrive car, float x, float z, float speed) {
		car.transform.position = new Vector3(x, 0.5f, GameObject.Find("Player").transform.position.z + z);
		car.ReSpawn();
		car.CarSpeed = car.CarTargetSpeed = speed;
	}

	[Fact]
	public void ACarSlowsOnlyBehindASlowerCarCloserThanTwenty() {
		CarDrive[] cars = Cars();
		// Only the 8.8 lane has a slower car within 20 (19 ahead, at 8 against 15). The 6.5 gap is
		// 40, and in the 4.1 lane the front car is faster.
		Drive(cars[0], 8.8f, 30f, 15f);
		Drive(cars[1], 8.8f, 49f, 8f);
		Drive(cars[2], 6.5f, 30f, 15f);
		Drive(cars[3], 6.5f, 70f, 8f);
		Drive(cars[4], 4.1f, 30f, 10f);
		Drive(cars[5], 4.1f, 40f, 15f);
		Engine.Run(1.05f);
		Assert.Equal(1, cars[0].Durum);
		Assert.Equal(0, cars[2].Durum);
		Assert.Equal(0, cars[4].Durum);
		Engine.Run(1f);
		Assert.InRange(cars[0].CarSpeed, 8f, 10f);
	}

	[Fact]
	public void ASlowedCarChangesToAFreeNeighbourLaneAfterWaitingAndStaysWhileItIsTaken() {
		CarDrive[] cars = Cars();
		Drive(cars[0], 1.7f, 30f, 15f);
		Drive(cars[1], 1.7f, 49f, 5f);
		// A 0.5 s wait gives a lane change by 1.7 s. Precision 0 rounds x, so any x from 3.5 to
		// 4.5 passes as 4.1.
		cars[0].waitingTime = 0.5f;
		Engine.Run(1.3f);
		Assert.Equal(1, cars[0].Durum);
		Engine.Run(0.4f);
		Assert.Equal(3, cars[0].targetLane);
		Engine.Run(3f);
		Assert.Equal(3, cars[0].Lane);
		Assert.Equal(4.1f, cars[0].transform.position.x, 0);

		cars = Cars();
		Drive(cars[0], 1.7f, 30f, 15f);
		Drive(cars[1], 1.7f, 49f, 5f);
		// A car 5 ahead in lane 4.1 holds that lane taken, so targetLane stays 0.
		Drive(cars[2], 4.1f, 35f, 5f);
		Drive(cars[3], 8.8f, 60f, 5f);
		cars[0].waitingTime = 0.5f;
		Engine.Run(2f);
		Assert.Equal(1, cars[0].Durum);
		Assert.Equal(0, cars[0].targetLane);
	}

	[Fact]
	public void ALaneChangeEndsOnTheTargetLaneCentreWhenTheLaneCheckFallsOnTheWayOrAfter() {
		CarDrive[] cars = Cars();
		Drive(cars[0], 1.7f, 30f, 15f);
		Drive(cars[1], 1.7f, 49f, 3f);
		cars[0].waitingTime = 0.5f;
		Engine.Run(5f);
		Assert.Equal(0, cars[0].Durum);
		Assert.InRange(cars[0].transform.position.x, 4f, 4.2f);

		cars = Cars();
		Drive(cars[0], 1.7f, 30f, 20f);
		Drive(cars[1], 1.7f, 45f, 19f);
		cars[0].waitingTime = 0.7f;
		Engine.Run(3f);
		Assert.Equal(0, cars[0].Durum);
		Assert.Equal(3, cars[0].Lane);
		Assert.InRange(cars[0].transform.position.x, 4f, 4.2f);
	}

	[Fact]
	public void ACarFarFromThePlayerIsParkedAndAPassedCarCountsOnce() {
		CarDrive[] cars = Cars();
		Vector3 park = cars[0].transform.position;
		// A car 81 ahead is parked back at its original z. The car 5 behind counts as passed once,
		// even after it parks later.
		Drive(cars[0], 6.5f, 81f, 5f);
		Drive(cars[1], 4.1f, -5f, 5f);
		Engine.Run(0.5f);
		Assert.True(cars[0].parked);
		Assert.Equal(park.z, cars[0].transform.position.z);
		Assert.Equal(1, Find<N_GameManager>("GameManager").PassedCars);

		Engine.Run(4f);
		Assert.True(cars[1].parked);
		Assert.Equal(1, Find<N_GameManager>("GameManager").PassedCars);
	}
}
