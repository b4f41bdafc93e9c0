// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api): no ad service is reached.
// Loading succeeds, Show prints what it shows, and as nobody watches an ad here an interstitial
// closes right after Show and raises OnAdClosed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		readonly string text;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { text = "banner " + adUnitId + " " + position; }

		public void LoadAd (AdRequest request) { Engine.print ("ad loaded: " + text); }
		public void Show () { Engine.print ("ad shown: " + text); }
		public void Hide () { Engine.print ("ad hidden: " + text); }
	}

	public class InterstitialAd
	{
		readonly string text;
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { text = "interstitial " + adUnitId; }

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			Engine.print ("ad loaded: " + text);
		}

		public bool IsLoaded () { return loaded; }

		public void Destroy () { loaded = false; }

		public void Show ()
		{
			loaded = false;
			Engine.print ("ad shown: " + text);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
