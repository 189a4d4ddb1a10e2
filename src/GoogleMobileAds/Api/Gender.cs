namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the set of possible values for the <see cref="AdRequest.Gender"/>
    /// extra.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default value of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
