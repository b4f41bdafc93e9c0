using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    #region Interfaces
    /// <summary>
    /// Platform banner wrapper. Its methods return nothing, so loading, opening, closing and
    /// leaving the app are reported only through these events.
    /// </summary>
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// The failure details come in AdFailedToLoadEventArgs.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        #region Methods
        /// <summary>
        /// Creates a banner view.
        /// </summary>
        /// <param name="adUnitId">The  ad unit Id.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="position">The position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request.</param>
        void LoadAd(AdRequest request);
		
		/// <summary>
        /// Shows the banner ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Destroys the banner ad.
        /// </summary>
        void DestroyBannerView();

		/// <summary>
        /// Hides the banner ad.
        /// </summary>
        void HideBannerView();
		
        #endregion
    }
    #endregion
}
