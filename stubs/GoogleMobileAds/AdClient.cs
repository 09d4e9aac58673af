// A plain stand-in for the ad SDK's platform client: no ad network is reached. It keeps the state of
// one banner, interstitial or native express ad and prints each change; LoadAd always succeeds.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
#pragma warning disable CS0067 // the events that no stand-in ad raises
    public class AdClient : IBannerClient, IInterstitialClient, INativeExpressAdClient
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        string kind;
        bool loaded;

        void Report(string state)
        {
            Engine.Print("ad: " + kind + " " + state);
        }

        void Create(string kind, AdSize adSize, string place)
        {
            this.kind = kind;
            Report("created " + adSize.Width + "x" + adSize.Height + " at " + place);
        }

        /// <summary>
        /// The ad unit id is ignored here, unlike the SDK, which requests ads for it.
        /// </summary>
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Create("banner", adSize, position.ToString());
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            Create("banner", adSize, x + "," + y);
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Create("native ad", adSize, position.ToString());
        }

        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y)
        {
            Create("native ad", adSize, x + "," + y);
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            kind = "interstitial";
            Report("created");
        }

        /// <summary>
        /// Marks the ad loaded and raises OnAdLoaded at once, so IsLoaded is true straight after;
        /// the SDK's client loads over the network, so its load finishes later or fails with
        /// OnAdFailedToLoad.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Report("loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            Report("shown");
        }

        public void ShowNativeExpressAdView()
        {
            Report("shown");
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Report("shown");
        }

        public void HideBannerView()
        {
            Report("hidden");
        }

        public void HideNativeExpressAdView()
        {
            Report("hidden");
        }

        public void DestroyBannerView()
        {
            Report("destroyed");
        }

        public void DestroyNativeExpressAdView()
        {
            Report("destroyed");
        }

        public void DestroyInterstitial()
        {
            Report("destroyed");
        }
    }
}
