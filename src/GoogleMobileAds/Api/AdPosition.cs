namespace GoogleMobileAds.Api
{
    #region Enums
    /// <summary>
    /// Position on screen to place a banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen places a banner can be anchored to.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    }
    #endregion
}
