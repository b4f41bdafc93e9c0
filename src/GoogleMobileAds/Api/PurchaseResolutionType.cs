namespace GoogleMobileAds.Api
{
    #region Enums
    /// <summary>
    /// Passed to RecordResolution. Failure is first, so it is the default.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure, // Purchase failure.
        Success, // Purchase success.
        Cancelled, // Purchase cancelled.
        InvalidProduct // Invalid product.
    }
    #endregion
}
