/*
 * Sets the Bias value as the mipmap bias of this material's main and bump textures.
 */
using UnityEngine;

public class N_Bias : MonoBehaviour {
	
	public float Bias;
	
	void Start () {
		GetComponent<Renderer> ().material.GetTexture ("_MainTex").mipMapBias = Bias;
		GetComponent<Renderer> ().material.GetTexture ("_BumpMap").mipMapBias = Bias;
	}
}
