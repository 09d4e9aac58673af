// A plain stand-in for the ad SDK: a request for an ad, with nothing to target.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
