/*
 * Loads one interstitial ad at scene start and shows it only once the ad manager reports it ready.
 * Start subscribes the three handlers and then requests the ad, and the handlers set isLoadInt,
 * which ShowInterstitial checks before showing.
 */
using UnityEngine;

public class A_LoadInterstitial : MonoBehaviour {

	private bool isLoadInt;

	// Use this for initialization
	void Start () { 

		// Handlers are attached before the load request so that a load result raised by the
		// request can reach them.
		InitializeActions ();

		UM_AdManager.Init();
		UM_AdManager.LoadInterstitialAd();
	}

	void InitializeActions () {   

		UM_AdManager.ResetActions (); 
	
		UM_AdManager.OnInterstitialLoaded += HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail += HandleOnInterstitialLoadFail;
		UM_AdManager.OnInterstitialClosed += HandleOnInterstitialClosed;

		isLoadInt = false;
	}

	void HandleOnInterstitialClosed () {
		UnityEngine.Debug.Log ("Interstitial Ad was closed");
		UM_AdManager.OnInterstitialClosed -= HandleOnInterstitialClosed;
		isLoadInt = false;
	}

	void HandleOnInterstitialLoadFail () {
		UnityEngine.Debug.Log ("Interstitial is failed to load");

		UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
		UM_AdManager.OnInterstitialClosed -= HandleOnInterstitialClosed;
		isLoadInt = false;
	}
	
	void HandleOnInterstitialLoaded () {
		UnityEngine.Debug.Log ("Interstitial ad content ready");
		
		UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
		// The closed handler stays attached, so a later close can still reset the flag.
		isLoadInt = true;
	}

	public void ShowInterstitial () {
		if (isLoadInt) {
			UM_AdManager.ShowInterstitialAd();
			Debug.Log ("Show Ad");
		}
	}
}
