/*
 * Handles the main page's buttons, which open a mail draft, an app store review page or another
 * page. The hardware back button does not leave the page. It shows the cntExit confirmation
 * instead, where Yes exits through GetDeviceInfo.ExitApp and No hides it again.
 */
using System;
using UnitConverterApp.Controls;
using UnitConverterApp.Helper;
using UnitConverterApp.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UnitConverterApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        private void btnContact_Clicked(object sender, EventArgs e)
        {
            // On iOS this button does nothing. Every other platform gets a mailto URI with a
            // preset subject and body.
            if (!Device.RuntimePlatform.Equals("iOS"))
            {
                var emailId = "feedback@example.com";
                Launcher.OpenAsync(new Uri("mailto:" + emailId + "?subject=Unit Converter feedback&body= Type your feedback/Suggestion ."));
            }
        }

        private void btnRate_Clicked(object sender, EventArgs e)
        {
            try
            {
                Uri rateUrl = null;
                // Platforms other than iOS and Android return before launching, so rateUrl is
                // never passed on as null.
                if (Device.RuntimePlatform.Equals("iOS"))
                {
                    string newURL = "https://itunes.apple.com/us/app/unit-converter/id0000000000?action=write-review";
                    rateUrl = new Uri(newURL);
                }
                else if (Device.RuntimePlatform.Equals("Android"))
                {
                    string newURL = "https://play.google.com/store/apps/details?id=com.example.UnitConverterApp";
                    rateUrl = new Uri(newURL);
                }
                else
                    return;

                Launcher.OpenAsync(rateUrl);
            }
            catch { }
        }
        protected override bool OnBackButtonPressed()
        {
            cntExit.IsVisible = true;
            // Returning true marks the back press as handled, so the platform's default back
            // behaviour does not run.
            return true;
        }
        private void btnExitYes_Clicked(object sender, EventArgs e)
        {
            GetDeviceInfo.ExitApp();
        }

        private void btnExitNo_Clicked(object sender, EventArgs e)
        {
            // The app stays on this page, and the next back press shows the confirmation again.
            cntExit.IsVisible = false;
        }

        private async void btnOther_Clicked(object sender, EventArgs e)
        {
            // The new page gets its title and white background before it is pushed onto this
            // page's navigation stack.
            await Navigation.PushAsync(new OtherApps()
            {
                Title = "Other App",
                BackgroundColor = Color.White
            });
        }
    }
}
