/*
 * Applies a mip-map bias of -10 to the renderer's main texture at start and again every frame.
 */
using UnityEngine;

public class MenuRoadBlur : MonoBehaviour {
private float blurdistance;
	
	void Start () {
		blurdistance = -10f;
		GetComponent<Renderer>().material.mainTexture.mipMapBias = blurdistance;
	}
	
	void Update () {
	blurdistance = -10f;
		GetComponent<Renderer>().material.mainTexture.mipMapBias = blurdistance;
	}
}
