/*
 * Keeps the camera at a fixed offset behind FollowObject, taking y from a scaled target height.
 * Once N_GameManager reports game over, the camera eases toward a point 6 above the target and 20
 * ahead of it in z.
 */
using UnityEngine;

public class N_CameraFollow : MonoBehaviour {

	public GameObject FollowObject;
	public float FollowX;
	public float FollowY;
	public float FollowZ;
	float newX;
	float newY;
	float newZ;
	Transform FOTransform;
	N_GameManager GM;
	Vector3 deadCam;
	float timer;
	
	void Start () {
		GM = GameObject.Find ("GameManager").GetComponent<N_GameManager>();
		FOTransform = FollowObject.transform;

		newX = FOTransform.position.x - FollowX;
		newZ = FOTransform.position.z - FollowZ;

		// The target's height counts two thirds: at a target y of 3 and a FollowY of 5, the camera
		// y is 5 + 3/1.5 = 7.
		newY = FollowY + FOTransform.position.y/1.5f;

	}
	
	void FixedUpdate () {

		FOTransform = FollowObject.transform;
		if (timer <2.00f) {timer = timer + Time.deltaTime;}

		if (GM.isGameOver) {

												newX = FOTransform.position.x;

												newY = FOTransform.position.y + 6f;
												newZ = FOTransform.position.z + 20f;

												deadCam = new Vector3(newX,newY,newZ);

												// Lerping by 0.05 on each physics step closes 5% of
												// the remaining gap per step.
												transform.position = Vector3.Lerp(transform.position,deadCam,0.05f);

		} else {
			if (GM.isRobot) {
				newX = FOTransform.position.x - FollowX;
				newZ = FOTransform.position.z - FollowZ;
				newY = FollowY + FOTransform.position.y/1.5f;
			} else {
				newX = FOTransform.position.x - FollowX;
				newZ = FOTransform.position.z - FollowZ;
				newY = FollowY + FOTransform.position.y/1.5f;
			}
			if (timer>=1.0f) {
				// x is kept, so the camera follows only in y and z, and not at all during the
				// first second.
				transform.position = new Vector3(transform.position.x,newY,newZ);
			}
		}
	}
}
