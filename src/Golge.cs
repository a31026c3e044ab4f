using UnityEngine;

/// <summary>
/// Empty component; attaching it adds no behaviour.
/// </summary>
public class Golge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

}
