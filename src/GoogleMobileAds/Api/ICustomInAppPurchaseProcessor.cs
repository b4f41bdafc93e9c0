/*
 * Declares the callback contract for handling a custom in-app purchase.
 */
namespace GoogleMobileAds.Api
{
    #region Interfaces
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
    #endregion
}
