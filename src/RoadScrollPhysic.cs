/*
 * Leapfrogs two road segments: once the player is more than 60 units past a segment's z, that
 * segment jumps 200 units forward.
 */
using UnityEngine;

public class RoadScrollPhysic : MonoBehaviour {
public GameObject RoadA;
public GameObject RoadB;
public GameObject Player;

	void Start () {
	
	}
	
	void Update () {
	        Vector3 Pos = Player.transform.position;
			if (Pos.z > RoadA.transform.position.z +  60f){
			// For example, with RoadA at z 0 and the player at z 61, RoadA moves to z 200 and
			// stays there until the player passes z 260.
			RoadA.transform.position = new Vector3(RoadA.transform.position.x,RoadA.transform.position.y,RoadA.transform.position.z + 200);
			}
			Pos = Player.transform.position;
			if (Pos.z > RoadB.transform.position.z +  60f){
			RoadB.transform.position = new Vector3(RoadB.transform.position.x,RoadB.transform.position.y,RoadB.transform.position.z + 200);
			}
	}
}
