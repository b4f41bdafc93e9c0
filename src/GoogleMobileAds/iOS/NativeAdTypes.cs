namespace GoogleMobileAds.iOS 
{
	/// <summary>
    /// Encapsulates what ad types are turned on.  Used to instantiate and configure ad loaders.
    /// </summary>
    public struct NativeAdTypes 
    {
		/// <summary>
        /// Initialized to false.  Set to true to enable custom template ads to be returned by an
        /// ad loader.
        /// </summary>
		public bool CustomTemplateAd;

		/// <summary>
        /// Initialized to false.  Set to true to enable app install ads to be returned by an ad
        /// loader.
        /// </summary>
		public bool AppInstallAd;

		/// <summary>
        /// Initialized to false.  Set to true to enable content ads to be returned by an ad
        /// loader.
        /// </summary>
        public bool ContentAd;
	}
}
