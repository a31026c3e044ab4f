/*
 * Level-select menu. After half a second the level panel appears. Choosing the rocky or bridge
 * route swaps LandUI for WayUI. OneWay or TwoWay then loads a scene that depends on the route.
 */
using UnityEngine;

public class LevelSelector : MonoBehaviour {
	
	public GameObject LSUI;
	public GameObject WayUI;
	public GameObject LandUI;
	
	bool Rocky;
	bool Bridge;
	
	// Use this for initialization
	void Start () {
		LSUI.SetActive(false);
		// This repeats every 100 seconds, but activating an already active object has no further
		// effect.
		InvokeRepeating("ShowLevels",0.5f, 100.0f);
		Rocky = false;
		Bridge = false;
	}
	
	public void OneWay(){
		// Only RockyWay sets Rocky, so the bridge route and no route choice both lead to Level_3
		// or Level_4.
		if (Rocky){
		Application.LoadLevel("Level_1");
		} else {
		Application.LoadLevel("Level_3");
		}
	}
	
	public void TwoWay(){
		if (Rocky){
		Application.LoadLevel("Level_2");
		} else {
		Application.LoadLevel("Level_4");
		}
	}
	
	public void RockyWay(){
		Rocky = true;			
		WayUI.SetActive(true);
		LandUI.SetActive(false);
	}
	
	public void BridgeWay(){
		Bridge = true;
		WayUI.SetActive(true);
		LandUI.SetActive(false);
	}
	
	public void ShowLevels(){
		LSUI.SetActive(true);
	}
}
