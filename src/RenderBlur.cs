using UnityEngine;

/// <summary>
/// Holds a blurdistance value and adds no behaviour of its own.
/// </summary>
public class RenderBlur : MonoBehaviour {

public float blurdistance;

	// Use this for initialization
	void Start () {
	
	}
	

}
