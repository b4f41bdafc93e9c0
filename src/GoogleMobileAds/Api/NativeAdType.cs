/*
 * Lists the native ad kinds; only a custom template exists.
 */
namespace GoogleMobileAds.Api
{
    #region Enums
    public enum NativeAdType
    {
        CustomTemplate
    }
    #endregion
}
