// Stand-in for the Facebook Audience Network SDK (Xamarin.Facebook.Ads): no network; an ad asked
// to load is loaded, a banner shows as a line naming its placement and size, a full-screen ad
// shown writes a line.
using System;
using Android.Content;

namespace Xamarin.Facebook.Ads
{
    public interface IAd
    {
    }

    public class AdError : Java.Lang.Object
    {
    }

    public interface IInterstitialAdListener
    {
        void OnAdClicked(IAd p0);
        void OnAdLoaded(IAd p0);
        void OnError(IAd p0, AdError p1);
        void OnInterstitialDismissed(IAd p0);
        void OnInterstitialDisplayed(IAd p0);
        void OnLoggingImpression(IAd p0);
    }

    public static class AdSettings
    {
        public static void SetTestMode(bool testMode)
        {
        }
    }

    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner32050 = new AdSize("320x50");
        public static readonly AdSize BannerHeight50 = new AdSize("height 50");
        public static readonly AdSize BannerHeight90 = new AdSize("height 90");

        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;
    }

    public class AdView : global::Android.Views.View, IAd
    {
        readonly string placementId;
        readonly AdSize adSize;
        bool loaded;

        public AdView(Context context, string placementId, AdSize adSize) : base(context)
        {
            this.placementId = placementId;
            this.adSize = adSize;
        }

        public void LoadAd()
        {
            loaded = true;
        }

        public override string ToString() => "Facebook banner " + placementId + " " + adSize + (loaded ? "" : " (not loaded)");
    }

    public class InterstitialAd : Java.Lang.Object, IAd
    {
        readonly string placementId;

        public InterstitialAd(Context context, string placementId)
        {
            this.placementId = placementId;
        }

        public bool IsAdLoaded { get; private set; }

        public void LoadAd()
        {
            IsAdLoaded = true;
        }

        /// <summary>
        /// The listener is dropped, so none of its callbacks, such as OnAdLoaded or
        /// OnInterstitialDismissed, ever run here, while the SDK calls them as the ad loads, shows
        /// and closes.
        /// </summary>
        public void SetAdListener(IInterstitialAdListener listener)
        {
        }

        public void Show()
        {
            IsAdLoaded = false;
            Console.WriteLine("Full-screen Facebook ad shown: " + placementId);
        }
    }
}
