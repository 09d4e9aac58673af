// A plain stand-in for the ad SDK: no ad network is reached. It builds the stand-in clients below.
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    public static class GoogleMobileAdsClientFactory
    {
        public static IBannerClient BuildBannerClient()
        {
            return new AdClient();
        }

        public static IInterstitialClient BuildInterstitialClient()
        {
            return new AdClient();
        }

        public static INativeExpressAdClient BuildNativeExpressAdClient()
        {
            return new AdClient();
        }
    }
}
