/*
 * Picks this renderer's material from the stored level name, using the desert material for any
 * name other than the bridge level.
 */
using UnityEngine;

public class M_GO_Material : MonoBehaviour {
	public Material BridgeMat;
	public Material DesertMat;
	Material Mat;

	// Use this for initialization
	
	void Start () {
		Mat = DesertMat;
		if(PlayerPrefs.GetString("Level_Name") == "Level_Bridge"){Mat = BridgeMat;}
		if(PlayerPrefs.GetString("Level_Name") == "Level_Desert"){Mat = DesertMat;}
		GetComponent<Renderer>().material = Mat;
	}
}
