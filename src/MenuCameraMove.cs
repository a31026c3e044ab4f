/*
 * Moves the object 0.002 units along x every frame and reverses direction every 4 seconds, so the
 * sweep width depends on frame rate.
 */
using UnityEngine;

public class MenuCameraMove : MonoBehaviour {
	
	public float xMove;
	public float timer;
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1f;
	
		xMove =-0.002f;
	}
	

	void Update () {
		timer +=Time.deltaTime;		
		if (timer> 4){
			timer = 0;
			xMove *= -1f;
		}
		transform.position = new Vector3 (transform.position.x + xMove, transform.position.y, transform.position.z);
	}
}
