// Stand-in for the Google Mobile Ads SDK's API types, with only what the client interfaces in
// src/GoogleMobileAds/Common need. No ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
