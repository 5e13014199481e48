// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), the ad service, which is not
// rebuilt. Loading an ad raises its loaded event; Show and Hide are logged, and showing an ad
// uses it up, so IsLoaded says false until it loads again. A shown interstitial or rewarded video
// plays through as once the player has watched it, raising its events in turn. No ad is fetched
// or drawn.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum Gender { Male }

    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; internal set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; internal set; }
        public double Amount { get; internal set; }
    }

    public class NativeExpressAdView { }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tag) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    /// <summary>The events and loading that every kind of ad shares.</summary>
    public abstract class Ad
    {
        internal bool loaded;
        internal string unitId;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        internal void Load(string adUnitId)
        {
            unitId = adUnitId;
            loaded = true;
            Debug.Log("Ads: " + GetType().Name + " loaded for " + unitId);
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        internal void Report(string what)
        {
            Debug.Log("Ads: " + GetType().Name + " " + what);
        }

        internal void Opening() => OnAdOpening?.Invoke(this, EventArgs.Empty);

        internal void Closed() => OnAdClosed?.Invoke(this, EventArgs.Empty);
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { unitId = adUnitId; }

        public void LoadAd(AdRequest request) => Load(unitId);
        public void Show() => Report("shown");
        public void Hide() => Report("hidden");
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { unitId = adUnitId; }

        public void LoadAd(AdRequest request) => Load(unitId);
        public bool IsLoaded() => loaded;

        /// <summary>The interstitial opens and, once the player has watched it, closes.</summary>
        public void Show()
        {
            loaded = false;
            Report("shown");
            Opening();
            Closed();
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        internal static RewardBasedVideoAd instance;
        private RewardBasedVideoAd() { }

        public static RewardBasedVideoAd Instance => instance ?? (instance = new RewardBasedVideoAd());

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) => Load(adUnitId);
        public bool IsLoaded() => loaded;

        /// <summary>
        /// The video opens, starts, gives the reward its ad unit is set up with once the player
        /// has watched it, and closes.
        /// </summary>
        public void Show()
        {
            loaded = false;
            Report("shown");
            Opening();
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
            Closed();
        }
    }
}
