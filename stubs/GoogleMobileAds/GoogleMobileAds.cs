// Stand-in for the Google Mobile Ads (AdMob) Unity plugin, a service that can't be had here: no
// network and nothing drawn. As with the real plugin, an ad loads later, here on the next frame, and
// showing it opens it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static string appId;

        /// <summary>
        /// An empty body here; the plugin's call sets whether the app pauses while a full-screen ad
        /// shows on iOS.
        /// </summary>
        public static void SetiOSAppPauseOnBackground(bool pause)
        {
        }

        public static void Initialize(string appId)
        {
            MobileAds.appId = appId;
        }
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    public enum AdPosition
    {
        Top
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class AdRequest
    {
        public List<string> keywords = new List<string>();
        public Gender gender;
        public DateTime birthday;
        public bool tagForChildDirectedTreatment;
        public Dictionary<string, string> extras = new Dictionary<string, string>();

        public class Builder
        {
            AdRequest request = new AdRequest();

            public Builder AddKeyword(string keyword)
            {
                request.keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                request.birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                request.tagForChildDirectedTreatment = tag;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    // What the banner and the interstitial share: the events, loading and unloading.
    public class Ad
    {
        public string adUnitId;
        protected bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdOpening;
#pragma warning disable CS0067 // never raised: here an ad neither fails, closes nor leaves the app
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        /// <summary>
        /// The request is ignored here, where the plugin sends its keywords and other targeting
        /// with the load.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            new GameObject("AdLoader").AddComponent<AdLoader>().ad = this;
        }

        internal void Loaded()
        {
            loaded = true;
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public void Destroy()
        {
            loaded = false;
        }

        protected void Open()
        {
            if (OnAdOpening != null)
            {
                OnAdOpening(this, EventArgs.Empty);
            }
        }
    }

    // Finishes an ad's load on the next frame, then leaves the scene.
    class AdLoader : MonoBehaviour
    {
        public Ad ad;

        void Update()
        {
            ad.Loaded();
            Destroy(gameObject);
        }
    }

    public class BannerView : Ad
    {
        public AdSize size;
        public AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Opens the ad even when it never loaded, where the plugin shows nothing until a load has
        /// finished.
        /// </summary>
        public void Show()
        {
            Open();
        }
    }
}
