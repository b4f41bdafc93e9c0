namespace GoogleMobileAds.Api
{
    #region Enums
    /// <summary>
    /// Gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the enum's default value.
        /// </summary>
        Unknown, Male, Female
    }
    #endregion
}
