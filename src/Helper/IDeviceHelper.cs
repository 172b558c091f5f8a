/*
 * Platform hooks for closing the app and for preparing and showing full-screen ads.
 */
namespace UnitConverterApp.Helper
{
    public interface IDeviceHelper
    {
        void ExitApp();
        void PrepareInterstitialAd();
        void ShowInterstitialAd();
    }
}
