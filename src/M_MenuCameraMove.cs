/*
 * Sways the menu camera along x by 0.002 units per frame, turning back every 4 s, and sets
 * timeScale back to 1.
 */
using UnityEngine;

public class M_MenuCameraMove : MonoBehaviour {
	
	float xMove;
	float timer;

	void Start () {
		Time.timeScale = 1.00f;
		xMove = -0.002f;
	}
	
	void Update () {

		timer += Time.deltaTime;
		if (timer > 4f) {timer = 0.0f; xMove = xMove * -1f;}
	//moving left-right
		transform.position = new Vector3 (transform.position.x + (xMove), transform.position.y, transform.position.z);
	}
}
