/*
 * Declares an AdSize class with no fields or methods.
 */
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
