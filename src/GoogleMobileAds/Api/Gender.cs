namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender specification for network advertising.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Network advertising gender is not specified.
        /// </summary>
        Unknown = 0,
    
        /// <summary>
        /// Network advertising gender is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Network advertising gender is female.
        /// </summary>
        Female = 2
    }
}
