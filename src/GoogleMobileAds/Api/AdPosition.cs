namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The different positions for an ad.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
