/*
 * Keeps one shared banner and interstitial in static fields, so every instance works with the same
 * ads. Awake creates and loads a top smart banner and an interstitial, and Start hides the banner
 * until ShowBanner is called. ShowInterStitial shows a loaded interstitial and stops after four
 * showings. Closing one replaces it with a freshly loaded interstitial.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class MyAdsManager : MonoBehaviour {
	
	
	public static string BANNERID = "YOUR_BANNER_AD_UNIT_ID";
	public static string INTERSTITIALID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	public static string myURL = "market://search?q=pub:Selvelio+Studio";
	
	private static BannerView bannerView;
	private static AdRequest  request;
	public static InterstitialAd interstitial;
	private static int numAdsShow = 0;
	public static bool firstPlay;
	
	private static bool created = false;
	
	public static int GetNumAdsShow(){return numAdsShow;}
	public static void ShowMoreGame(){
		Application.OpenURL(myURL);
	}
	
    void Awake ()
    {
		// Only the first Awake builds the ads; later instances return here and reuse the static
		// banner and interstitial.
		if (bannerView != null) return;
    	bannerView = new BannerView(BANNERID, AdSize.SmartBanner, AdPosition.Top);
    	request = new AdRequest.Builder().Build();
    	bannerView.LoadAd(request);
    	
		interstitial = new InterstitialAd(INTERSTITIALID);
		// The close handler is bound to this component instance, so the reload on close runs
		// through it.
		interstitial.OnAdClosed += new EventHandler<EventArgs>(HandleInterstitialClosed);
        request = new AdRequest.Builder().Build(); 
        interstitial.LoadAd(request);
   	}
   	
	
	
	
	void Start()
	{
		HideBanner();
	}
	void NextScreen(){
		Application.LoadLevel("Home");
	}
	void Update () {
	
	}

	public static void ShowBanner(){
		if (Application.isEditor) return;
	
		bannerView.Show();
		
	}
	
	public static void HideBanner(){
		if (Application.isEditor) return;
    	bannerView.Hide();
    	
	}
    
    public static void ShowInterStitial()
    {
    	if (Application.isEditor) return;
    	
    	// The counter rises only when an ad is actually shown: after four showings numAdsShow is 4
    	// and later calls do nothing.
    	if ( numAdsShow < 4 && interstitial.IsLoaded()) {
    		numAdsShow++;
    		interstitial.Show();
    	}
    }
    
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		// Detach before Destroy so the discarded ad no longer calls this handler.
		interstitial.OnAdClosed -= new EventHandler<EventArgs>(HandleInterstitialClosed);
		interstitial.Destroy();
    	interstitial = new InterstitialAd(INTERSTITIALID);
		interstitial.OnAdClosed += new EventHandler<EventArgs>(HandleInterstitialClosed);
        request = new AdRequest.Builder().Build(); 
        interstitial.LoadAd(request);
        
    	Debug.Log("close called");
    	
    }
	void OnDestroy(){
		if (Application.isEditor) return;
    	
		
	}
    
}
