namespace GoogleMobileAds.Api
{
    #region Interfaces
    /// <summary>
    /// Receives finished purchases. IsValidPurchase filters SKUs, and AndroidPublicKey is needed
    /// for non-consumable items.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        #region Methods
        /// <summary>
        /// Returns true if the purchase is valid.
        /// </summary>
        /// <returns><c>true</c>, if purchase was valided, <c>false</c> otherwise.</returns>
        bool IsValidPurchase(string sku);
        #endregion


        #region Properties
        /// <summary>
        /// Required Base64 encoded public key for non-consumable in-app purchases.
        /// </summary>
        /// <value>The android public key.</value>
		string AndroidPublicKey { get; }
        #endregion
    }
    #endregion
}
