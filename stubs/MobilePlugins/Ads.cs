// Stand-in for the mobile plug-in's ad manager (UM_AdManager): an ad service, not rebuilt. An ad
// loads once Init was called, unless the host says the network has no ad to fill (NoFill); a show
// with an ad loaded prints, uses that ad up and closes it.
using System;

public static class UM_AdManager {
	public static event Action OnInterstitialLoaded;
	public static event Action OnInterstitialLoadFail;
	public static event Action OnInterstitialClosed;

	public static bool Initialized;
	public static bool Loaded;
	public static bool NoFill;
	/// <summary>How many interstitials were shown, for the host to read.</summary>
	public static int Shown;

	public static void Init() {
		Initialized = true;
	}

	public static void LoadInterstitialAd() {
		if (Initialized && !NoFill) {
			Loaded = true;
			OnInterstitialLoaded?.Invoke();
		} else {
			OnInterstitialLoadFail?.Invoke();
		}
	}

	public static void ShowInterstitialAd() {
		if (!Loaded) {
			return;
		}
		Loaded = false;
		Shown++;
		Console.WriteLine("Interstitial ad shown");
		OnInterstitialClosed?.Invoke();
	}

	public static void ResetActions() {
		OnInterstitialLoaded = null;
		OnInterstitialLoadFail = null;
		OnInterstitialClosed = null;
	}
}
