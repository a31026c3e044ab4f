using UnityEngine;

public class A_ShowInterstitialIAD : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Shows an ad as soon as the scene starts. No load-state check is made here.
		UM_AdManager.ShowInterstitialAd();
	}
}
