/*
 * Recycles two road pieces and two environment pieces so the level seems endless. Each frame, any
 * piece the player has passed by more than 120 units in z is moved 400 units ahead.
 */
using UnityEngine;


public class N_RoadScroll : MonoBehaviour {

	public GameObject RoadA;
	public GameObject RoadB;

	public GameObject Player;

	public GameObject EnvA;
	public GameObject EnvB;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// For example, a piece at z 0 moves to z 400 once the player passes z 120. Each piece is
		// checked on its own.
		if(Player.transform.position.z > RoadA.transform.position.z+120){
		RoadA.transform.position = new Vector3(RoadA.transform.position.x, RoadA.transform.position.y, RoadA.transform.position.z + 400);
		}

		if(Player.transform.position.z > RoadB.transform.position.z+120){
			RoadB.transform.position = new Vector3(RoadB.transform.position.x, RoadB.transform.position.y, RoadB.transform.position.z + 400);
		}

		if(Player.transform.position.z > EnvA.transform.position.z+120){
			EnvA.transform.position = new Vector3(EnvA.transform.position.x, EnvA.transform.position.y, EnvA.transform.position.z + 400);
		}

		if(Player.transform.position.z > EnvB.transform.position.z+120){
			EnvB.transform.position = new Vector3(EnvB.transform.position.x, EnvB.transform.position.y, EnvB.transform.position.z + 400);
		}

	}
}
