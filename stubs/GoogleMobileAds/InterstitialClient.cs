// Stand-in for the ad network's SDK client: no network here. An ad is loaded once asked to load,
// and showing it prints its unit id.
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private string adUnitId;
        private bool loaded;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            Console.WriteLine("Interstitial " + adUnitId + " shows");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
