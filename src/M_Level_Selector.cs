/*
 * Drives the level choice. Picking the land sets Desert or Bridge and swaps the land panel for the
 * way panel, and picking one or two way stores WayDirection and loads the level, storing its name
 * for M_GO_Material.
 */
using UnityEngine;

public class M_Level_Selector : MonoBehaviour {

	public GameObject LSUI;
	public GameObject WayUI;
	public GameObject LandUI;

	bool Desert;
	bool Bridge;

	void Start () {
		LSUI.SetActive (false);
		InvokeRepeating ("ShowLevels", 0.50f, 100.00f);
		Desert = false;
		Bridge = false;
	}

	public void OneWay () {
		PlayerPrefs.SetInt("WayDirection", 1);
		LoadLevel ();
	}

	public void TwoWay () {
		PlayerPrefs.SetInt("WayDirection", 2);
		LoadLevel ();
	}

	public void RockyWay () {
		Desert = true;
		WayUI.SetActive(true);
		LandUI.SetActive(false);
		
	}

	public void BridgeWay () {
		Bridge = true;
		WayUI.SetActive(true);
		LandUI.SetActive(false);

	}
	
	public void LoadLevel() {
		// Any path other than RockyWay loads the bridge level.
		if(Desert) {
			PlayerPrefs.SetString("Level_Name", "Level_Desert");
			Application.LoadLevel ("Level_Desert");
		} else {
			PlayerPrefs.SetString("Level_Name", "Level_Bridge");
			Application.LoadLevel ("Level_Bridge");
		}
	}

	public void ShowLevels() {
		LSUI.SetActive(true);
	}
}
