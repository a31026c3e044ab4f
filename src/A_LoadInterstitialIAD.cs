using UnityEngine;

public class A_LoadInterstitialIAD : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Starts an ad load with no callbacks attached. Showing is left to other components.
		UM_AdManager.Init();
		UM_AdManager.LoadInterstitialAd();
	}
}
