using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits beside N_CarPool on the spawner that N_SpawnerScroll carries ahead of the player. Every
/// second, while fewer of the pool's cars drive than the lane cap, it puts a parked car on a lane
/// centre chosen at random, at the spawner's depth, and respawns it. A lane that a driving car
/// takes near the spawner, as CarDrive counts a taken lane, waits for the next second.
/// </summary>
public class N_CarSpawner : MonoBehaviour {

	float[] LaneCenters = {1.7f, 4.1f, 6.5f, 8.8f};
	float[] LaneEdges = {0f, 2.9f, 5.3f, 7.7f, 10f};
	GameManager GM;
	N_CarPool Pool;

	void Start () {
		GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		Pool = GetComponent<N_CarPool>();
		InvokeRepeating("SpawnCar", 1, 1);
	}

	void SpawnCar () {
		List<Transform> driving = new List<Transform>();
		GameObject parkedCar = null;
		foreach (GameObject car in Pool.Cars) {
			CarDrive CD = car.GetComponent<CarDrive>();
			bool parked = CD != null ? CD.parked : car.GetComponent<CarDrive_TWays>().parked;
			if (!parked) {
				driving.Add(car.transform);
			} else if (parkedCar == null) {
				parkedCar = car;
			}
		}
		if (driving.Count >= GM.LaneMaxCount || parkedCar == null) {
			return;
		}
		int lane = Random.Range(0, 4);
		foreach (Transform other in driving) {
			if (other.position.x > LaneEdges[lane] && other.position.x < LaneEdges[lane + 1] &&
				other.position.z < transform.position.z + 20 && other.position.z > transform.position.z - 20) {
				return;
			}
		}
		parkedCar.transform.position = new Vector3(LaneCenters[lane], parkedCar.transform.position.y, transform.position.z);
		// A two-way road's cars carry CarDrive_TWays, which sends those on lanes 3 and 4 toward the player.
		CarDrive oneWay = parkedCar.GetComponent<CarDrive>();
		if (oneWay != null) {
			oneWay.ReSpawn();
		} else {
			parkedCar.GetComponent<CarDrive_TWays>().ReSpawn();
		}
	}
}
