using UnityEngine;

public class SpawnerScroll : MonoBehaviour {
	
	public GameObject FollowObject;
	public float FollowX;
	public float FollowY;
	public float FollowZ;
	
	private float newX;
	private float newY;
	private float newZ;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Follows only the Z position plus FollowZ; X and Y stay fixed at zero.
	newZ		= FollowObject.transform.position.z + FollowZ;
		transform.position = new Vector3(0,0,newZ);
	}
}
