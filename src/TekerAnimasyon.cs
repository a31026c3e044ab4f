using UnityEngine;

public class TekerAnimasyon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Needs a legacy Animation component that holds a clip named "teker".
	GetComponent<Animation>().Play("teker");
	}
	
}
