namespace GoogleMobileAds.Api
{
    // Used to specify the format of the native ad to be requested.
    public enum NativeAdType
    {
        // Custom Template ads.
        CustomTemplate
    }

    // For specifying gender for ad network customization.
    public enum Gender
    {
        // Gender is not specified.
        Unknown,
        // Male gender.
        Male,
        // Female gender.
        Female
    }


    /// <summary>
    /// Explicit values keep each state's number fixed if members are reordered.
    /// </summary>
    public enum AdapterState {
        NotReady = 0,
        Ready = 1
    }
}
