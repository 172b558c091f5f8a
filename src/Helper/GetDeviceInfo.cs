using Xamarin.Forms;

namespace UnitConverterApp.Helper
{
    /// <summary>
    /// Reaches the platform's IDeviceHelper, which the Android head registers with the
    /// DependencyService.
    /// </summary>
    public static class GetDeviceInfo
    {
        public static void ExitApp()
        {
            DependencyService.Get<IDeviceHelper>().ExitApp();
        }

        public static void PrepareInterstitialAd()
        {
            DependencyService.Get<IDeviceHelper>().PrepareInterstitialAd();
        }

        public static void ShowInterstitialAd()
        {
            DependencyService.Get<IDeviceHelper>().ShowInterstitialAd();
        }
    }
}
