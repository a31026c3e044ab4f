using UnityEngine;

public class RotateObject : MonoBehaviour {
	
	public float RotX;
	public float RotY;
	public float RotZ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Turns one degree a frame about local Z, so the spin speed follows the frame rate.
	Vector3 R = transform.localEulerAngles;
	R.z = R.z + 1f;
	transform.localEulerAngles = R;
	}
}
