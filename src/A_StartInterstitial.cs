using UnityEngine;

public class A_StartInterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
}
