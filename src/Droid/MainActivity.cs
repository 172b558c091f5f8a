/*
 * Portrait-only launcher activity that boots Xamarin.Forms and publishes the static ad
 * configuration read by AdMobRenderer and DeviceService. OnCreate stores itself in activityRef,
 * initialises Forms, and fills the ad keys according to AdType. It then loads the shared App, so
 * the keys are in place before shared code can request any ad.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;
using Android.Gms.Ads;
using UnitConverterApp;
using Xamarin.Facebook.Ads;
using Xamarin.Forms.Platform.Android;

namespace UnitConverterApp.Droid
{
    [Activity(Label = "UnitConverterApp", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/MainTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// DeviceService.ExitApp finishes the app through this reference; it stays null until
        /// OnCreate runs.
        /// </summary>
        public static MainActivity activityRef;

        /// <summary>
        /// Selects the ad network and key set: 1 and 2 use Google Mobile Ads, while 3 and 4 use
        /// Facebook Audience Network, with 4 also enabling test mode. Any other value leaves every
        /// key empty, and no ad branch runs in the renderer or DeviceService.
        /// </summary>
        public static int AdType = 3;
        public static string AdmobBanner = "";
        public static string AdMobINI = "";
        public static string AdmobBannerExit = "";
        public static string AdmobBannerMore = "";

        protected override void OnCreate(Bundle bundle)
        {
            // These layout resources are assigned before base.OnCreate, the order
            // FormsAppCompatActivity expects.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            activityRef = this;

            global::Xamarin.Forms.Forms.Init(this, bundle);

            InitAdsKey();


            LoadApplication(new App());
        }

        void InitAdsKey()
        {
            switch (AdType)
            {
                // AdmobBanner feeds the renderer's default banner, AdmobBannerExit feeds the
                // "ExitAd" banner, and AdMobINI feeds the interstitial in DeviceService.
                case 1:
                    AdmobBanner = "YOUR_ADMOB_BANNER_UNIT_ID";
                    AdMobINI = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
                    AdmobBannerExit = "YOUR_ADMOB_EXIT_BANNER_UNIT_ID";
                    AdmobBannerMore = "";
                    break;

                case 2:
                    AdmobBanner = "ca-app-pub-3940256099942544/6300978111";
                    AdMobINI = "ca-app-pub-3940256099942544/1033173712";
                    AdmobBannerExit = "ca-app-pub-3940256099942544/6300978111";
                    AdmobBannerMore = "ca-app-pub-3940256099942544/6300978111";
                    break;

                case 3:
                    AdmobBanner = "YOUR_FACEBOOK_BANNER_PLACEMENT_ID";
                    AdMobINI = "YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID";
                    AdmobBannerExit = "YOUR_FACEBOOK_EXIT_BANNER_PLACEMENT_ID";
                    AdmobBannerMore = "";
                    break;
                case 4:
                    // Test mode is switched on here, before LoadApplication, so every Facebook ad
                    // created afterwards runs in test mode.
                    AdSettings.SetTestMode(true);
                    AdmobBanner = "YOUR_FACEBOOK_BANNER_PLACEMENT_ID";
                    AdMobINI = "YOUR_FACEBOOK_INTERSTITIAL_PLACEMENT_ID";
                    AdmobBannerExit = "YOUR_FACEBOOK_EXIT_BANNER_PLACEMENT_ID";
                    AdmobBannerMore = "";
                    break;


            }
        }

    }
}
