/*
 * Declares an internal ad loader contract: LoadAd takes a request, and the result is reported
 * through either the failure event or the custom template loaded event.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    #region Interfaces
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        #region Methods
        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request.</param>
        void LoadAd(AdRequest request);
        #endregion
    }
    #endregion
}
