using UnityEngine;

/// <summary>
/// The lifecycle methods are empty, so attaching this changes nothing at runtime.
/// </summary>
public class GAnalytics : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	}
	

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
