/*
 * Wraps an interstitial ad client. The constructor creates an InterstitialClient and hands it the
 * unit id, and each method forwards to that client.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public class InterstitialAd
    {
        private IGoogleMobileAdsInterstitialClient client;

        public InterstitialAd(string adUnitId)
        {
            // Each InterstitialAd creates and keeps its own client.
            client = new InterstitialClient();
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        public void Destroy()
        {
            client.DestroyInterstitial();
        }
    }
}
