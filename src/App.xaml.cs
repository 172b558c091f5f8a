/*
 * Builds the root navigation page with a titled white main page, and asks a helper to prepare an
 * interstitial ad when the app starts.
 */
using System;
using UnitConverterApp.Helper;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace UnitConverterApp
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // Wrapping the page in a NavigationPage shows its Title in a navigation bar.
            MainPage = new NavigationPage(new MainPage
            {
                Title = "Unit Converter",
                BackgroundColor = Color.White
            });
        }

        protected override void OnStart()
        {
            // Runs once per launch; resuming from sleep does not call it again.
            GetDeviceInfo.PrepareInterstitialAd();

        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
