/*
 * Reads a loaded custom native template ad's id, text, image bytes and asset names by key, and
 * reports clicks and impressions back.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    #region Interfaces
    internal interface ICustomNativeTemplateClient
    {
        #region Methods
        string GetTemplateId();

        byte[] GetImageByteArray(string key);
 
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
        #endregion
    }
    #endregion
}
