using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// The game's ads, one manager for the whole run, kept across scene loads. A banner at the top or
/// top-left, a large native ad and an interstitial, each through its GoogleMobileAds client.
/// </summary>
public class AdsManager : MonoBehaviour {

	private static AdsManager instance = null;
	public static AdsManager Instance {
		get {
			return instance;
		}
	}

	public string bannerId;
	public string nativeLargeId;
	public string interstitialId;
	IBannerClient banner;
	INativeExpressAdClient nativeLarge;
	IInterstitialClient interstitial;
	void Awake(){
		// The menu scene brings another manager each time it loads: the first one stays.
		if(instance != null){
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
	void Start(){
		interstitial = GoogleMobileAdsClientFactory.BuildInterstitialClient();
		interstitial.CreateInterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}
	public void ShowBannerAtTop(){
		ShowBanner(AdPosition.Top);
	}
	public void ShowBannerAtTopLeft(){
		ShowBanner(AdPosition.TopLeft);
	}
	// The banner shown before goes.
	void ShowBanner(AdPosition position){
		if(banner != null){
			banner.DestroyBannerView();
		}
		banner = GoogleMobileAdsClientFactory.BuildBannerClient();
		banner.CreateBannerView(bannerId, AdSize.Banner, position);
		banner.LoadAd(new AdRequest());
		banner.ShowBannerView();
	}
	public void HideBanner(){
		if(banner != null){
			banner.HideBannerView();
		}
	}
	public void nativeaddLarge(){
		Nativealargedestroy();
		nativeLarge = GoogleMobileAdsClientFactory.BuildNativeExpressAdClient();
		nativeLarge.CreateNativeExpressAdView(nativeLargeId, AdSize.MediumRectangle, AdPosition.Center);
		nativeLarge.LoadAd(new AdRequest());
		nativeLarge.ShowNativeExpressAdView();
	}
	public void Nativealargedestroy(){
		if(nativeLarge != null){
			nativeLarge.DestroyNativeExpressAdView();
			nativeLarge = null;
		}
	}
	/// <summary>
	/// Shows the interstitial if one is loaded, then loads the next.
	/// </summary>
	public void ShowInterstitial(){
		if(interstitial.IsLoaded()){
			interstitial.ShowInterstitial();
			interstitial.LoadAd(new AdRequest());
		}
	}
	// Of the ad networks that these names list, only AdMob is in the project.
	public void Quit_ad(){
		ShowInterstitial();
	}
	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp(){
		ShowInterstitial();
	}
	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp(){
		ShowInterstitial();
	}
	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial(){
		ShowInterstitial();
	}
}
