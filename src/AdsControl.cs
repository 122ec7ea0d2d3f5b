using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Keeps one interstitial loaded; Score and the timers call showAds on pause, win and fail.
/// </summary>
public class AdsControl : MonoBehaviour {

	public static AdsControl Instance;
	public string interstitialId = "interstitial";
	IInterstitialClient interstitial;

	void Start () {
		Instance = this;
		interstitial = new InterstitialClient ();
		interstitial.CreateInterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest ());
	}

	public void showAds () {
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
			interstitial.LoadAd (new AdRequest ());
		}
	}
}
