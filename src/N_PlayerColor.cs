/*
 * Tints this object's renderer at Awake from a saved player color index, passing the chosen vector
 * to the material's _CarColor property.
 */
using UnityEngine;

public class N_PlayerColor : MonoBehaviour {

	Vector3 ShaderColor;

	int ColorIndex;

	void Awake () {
		// A missing key reads as 0, giving (1, 1, 1); indices outside 0 to 4 leave the zero
		// vector.
		ColorIndex = PlayerPrefs.GetInt ("PlayerColor");
		if (ColorIndex == 0) {
			ShaderColor = new Vector3 (1f, 1f, 1f);
		}
		if(ColorIndex == 1){
			ShaderColor = new Vector3 (0.54f, 0f, 0f);
		}
		if(ColorIndex == 2){
			ShaderColor = new Vector3 (0f, 0f, 0f);
		}
		if(ColorIndex == 3){
			ShaderColor = new Vector3 (0.45f, 0.78f, 0f);
		}
		if(ColorIndex == 4){
			ShaderColor = new Vector3 (0.52f, 0.80f, 0.92f);
		}

		GetComponent<Renderer> ().material.SetVector("_CarColor", ShaderColor);
	}
   
}
