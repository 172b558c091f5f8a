/*
 * Android implementation of IDeviceHelper, registered with the Xamarin.Forms DependencyService,
 * that lets shared code close the main activity and show a full-screen interstitial ad.
 * PrepareInterstitialAd must run before ShowInterstitialAd. It creates the ad for the network
 * chosen by MainActivity.AdType and stores it in a static field. ShowInterstitialAd reads that
 * same field and shows the ad only once it reports loaded. The two listener classes hold a
 * reference to their ad but add no behavior of their own.
 */
using Android.App;
using Android.Gms.Ads;
using UnitConverterApp.Droid;
using UnitConverterApp.Helper;

[assembly: Xamarin.Forms.Dependency(typeof(DeviceService))]
namespace UnitConverterApp.Droid
{
    public class DeviceService : Java.Lang.Object, IDeviceHelper
    {
        /// <summary>
        /// Static, so the ad outlives whichever DeviceService instance loaded it; each
        /// PrepareInterstitialAd call replaces it.
        /// </summary>
        private static InterstitialAd _ad;
        //Keep in memory declaration
        private static Xamarin.Facebook.Ads.InterstitialAd _adFacebook;

        public void ExitApp()
        {
            try
            {
                // activityRef is null until MainActivity.OnCreate runs; the NullReferenceException
                // that would cause is caught here.
                MainActivity.activityRef.Finish();
            }
            catch
            {

            }
        }

        public void PrepareInterstitialAd()
        {
            var context = Application.Context;

            // The AdType pairs 1/2 and 3/4 do not overlap, so at most one network's ad is created.
            if (MainActivity.AdType == 1 || MainActivity.AdType == 2)
            {
                _ad = new InterstitialAd(context);
                _ad.AdUnitId = MainActivity.AdMobINI;
                var listener = new InterstitialAdListener(_ad);
                listener.OnAdLoaded();
                _ad.AdListener = listener;
                var requestbuilder = new AdRequest.Builder();
                _ad.LoadAd(requestbuilder.Build());
            }

            if (MainActivity.AdType == 3 || MainActivity.AdType == 4)
            {
                // Under AdType 3 and 4, AdMobINI holds the Facebook interstitial placement ID.
                _adFacebook = new Xamarin.Facebook.Ads.InterstitialAd(context, MainActivity.AdMobINI);
                _adFacebook.LoadAd();
                _adFacebook.SetAdListener(new InterstitialFaceBookAdListener(_adFacebook));
            }

        }

        public void SaveFile(string filename, string text)
        {

        }

        

        public void ShowInterstitialAd()
        {
            try
            {
                if (MainActivity.AdType == 1 || MainActivity.AdType == 2)
                {
                    // Show is reached only after loading completes. If PrepareInterstitialAd never
                    // ran, _ad is null and the exception is caught, so nothing is shown.
                    if (_ad.IsLoaded)
                    {
                        _ad.Show();
                    }
                }


                if (MainActivity.AdType == 3 || MainActivity.AdType == 4)
                {
                    if (_adFacebook.IsAdLoaded)
                    {
                        _adFacebook.Show();
                    }
                }

            }
            catch (System.Exception ex)
            {

            }
        }
    }


    /// <summary>
    /// Forwards OnAdLoaded to the base class only, so load events trigger nothing extra.
    /// </summary>
    class InterstitialAdListener : AdListener
    {
        private readonly InterstitialAd _ad;
        public InterstitialAdListener(InterstitialAd ad)
        {
            _ad = ad;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
        }
    }

    /// <summary>
    /// Every callback is empty; the class exists only to be passed to SetAdListener.
    /// </summary>
    class InterstitialFaceBookAdListener : Java.Lang.Object, Xamarin.Facebook.Ads.IInterstitialAdListener
    {
        Xamarin.Facebook.Ads.InterstitialAd adFacebook;
        public InterstitialFaceBookAdListener(Xamarin.Facebook.Ads.InterstitialAd adFacebook)
        {
            this.adFacebook = adFacebook;
        }

        public void OnAdClicked(Xamarin.Facebook.Ads.IAd p0)
        {

        }

        public void OnAdLoaded(Xamarin.Facebook.Ads.IAd p0)
        {

        }

        public void OnError(Xamarin.Facebook.Ads.IAd p0, Xamarin.Facebook.Ads.AdError p1)
        {

        }

        public void OnInterstitialDismissed(Xamarin.Facebook.Ads.IAd p0)
        {

        }

        public void OnInterstitialDisplayed(Xamarin.Facebook.Ads.IAd p0)
        {
           
        }

        public void OnLoggingImpression(Xamarin.Facebook.Ads.IAd p0)
        {

        }
    }
}
