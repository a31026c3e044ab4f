/*
 * Ends a transformation. toRobotEnd hides TransformGO and shows RiggedGO at its position and
 * rotation. toSahinEnd hides it and shows SahinGO without moving it.
 */
using UnityEngine;

public class TransformEndMenu : MonoBehaviour {
	//Araclar
	public GameObject RiggedGO;
	public GameObject SahinGO;
	public GameObject TransformGO;
	
	// Use this for initialization
	void Start () {
	}	
	void Update () {	
	}
	void toRobotEnd(){
		TransformGO.SetActive(false);
		RiggedGO.transform.position = TransformGO.transform.position;
		RiggedGO.transform.rotation = TransformGO.transform.rotation;
		RiggedGO.SetActive(true);
	}
	
	void toSahinEnd(){
		TransformGO.SetActive(false);
		SahinGO.SetActive(true);
	}
}
