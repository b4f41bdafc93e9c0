namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This interface represents the details of a completed in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        #region Purchase Properties
        /// <summary>
        /// A unique ID identifying the product.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
        #endregion

        #region Purchase Methods
        /// <summary>
        /// Notifies Google Play the in-app purchase succeeded and that the user should be entitled to the items stated in the result.
        /// </summary>
        void FinishPurchase();
        #endregion
    }
}
