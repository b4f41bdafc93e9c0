namespace GoogleMobileAds.Api
{
    #region Interfaces
    /// <summary>
    /// A delegate which will be called when this app receives a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        #region In-App Purchase Properties
        /// <summary>
        /// The product id for this purchase.
        /// </summary>
        /// <value>Your product Id.</value>
        string ProductId { get; }
        #endregion

        #region In-App Purchase Methods
        /// <summary>
        /// Call this method to record the status of this purchase.
        /// </summary>
        /// <param name="resolution">The result of this transaction.</param>
        void RecordResolution(PurchaseResolutionType resolution);
        #endregion
    }
    #endregion
}
