namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender types passed in via our AdRequest object.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0 and is therefore the default value.
        /// </summary>
        Unknown,

        Male,

        Female
    }
}
