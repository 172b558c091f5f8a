// Stand-in for the Google Mobile Ads SDK (Android.Gms.Ads): no network; an ad asked to load is
// loaded, a banner shows as a line naming its unit and size, a full-screen ad shown writes a line.
using System;
using Android.Content;

namespace Android.Gms.Ads
{
    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize("320x50");

        readonly string name;

        AdSize(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;
    }

    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded()
        {
        }
    }

    public class AdView : Views.View
    {
        bool loaded;

        public AdView(Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public override string ToString() => "Google banner " + AdUnitId + " " + AdSize + (loaded ? "" : " (not loaded)");
    }

    public class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            IsLoaded = true;
        }

        public void Show()
        {
            IsLoaded = false;
            Console.WriteLine("Full-screen Google ad shown: " + AdUnitId);
        }
    }
}
