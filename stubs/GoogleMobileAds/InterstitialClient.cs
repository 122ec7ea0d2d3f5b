// Stand-in for the Google Mobile Ads SDK's interstitial client: it loads at once, and showing an
// ad prints that it was shown and counts it. No ad network is reached.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
	public class InterstitialClient : IInterstitialClient
	{
		/// <summary>How many interstitials have been shown in this run.</summary>
		public static int shown;
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void CreateInterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void ShowInterstitial ()
		{
			loaded = false;
			shown++;
			Console.WriteLine ("Interstitial ad shown");
		}

		public void DestroyInterstitial ()
		{
			loaded = false;
		}
	}
}
