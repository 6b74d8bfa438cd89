// Stand-in for the Google Mobile Ads plug-in, not the plug-in itself: no ad network is reached.
// It holds only the members that ADManager and src/GoogleMobileAds call (see README.md).
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public interface IInitializationStatusClient
    {
        AdapterStatus getAdapterStatusForClassName(string className);

        Dictionary<string, AdapterStatus> getAdapterStatusMap();
    }
}

namespace GoogleMobileAds.Api
{
    public class AdapterStatus
    {
    }

    public class CustomNativeTemplateAd
    {
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public static class MobileAds
    {
        /// <summary>
        /// Calls back at once, with a status whose client reports no adapters.
        /// </summary>
        public static void Initialize(Action<InitializationStatus> initCompleteAction)
        {
            initCompleteAction(new InitializationStatus(new NoAdapters()));
        }

        private class NoAdapters : IInitializationStatusClient
        {
            public AdapterStatus getAdapterStatusForClassName(string className)
            {
                return null;
            }

            public Dictionary<string, AdapterStatus> getAdapterStatusMap()
            {
                return new Dictionary<string, AdapterStatus>();
            }
        }
    }

    /// <summary>
    /// An ad of one ad unit: LoadAd makes it loaded; Show logs the unit shown and closes the ad,
    /// which is then no longer loaded.
    /// </summary>
    public abstract class StandInAd
    {
        private readonly string adUnitId;
        private bool loaded;

        protected StandInAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            Debug.Log(GetType().Name + " shown: " + adUnitId);
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : StandInAd
    {
        public InterstitialAd(string adUnitId) : base(adUnitId)
        {
        }
    }

    public class RewardedAd : StandInAd
    {
        public RewardedAd(string adUnitId) : base(adUnitId)
        {
        }
    }
}
