using System;
using System.Windows.Input;
using UnitConverterApp.Helper;
using Xamarin.Forms;

namespace UnitConverterApp.ViewModel
{
    /// <summary>
    /// The converters that MainPage lists; a converter's id is its place in Converters, from 1.
    /// </summary>
    public class MainViewModel
    {
        public string[] Converters { get; } = { "Length", "Temperature", "Area", "Volume", "Time", "Weight", "Number System", "Data Storage", "Angle", "Speed", "Pressure" };

        public ICommand OpenCommand { get; }

        public MainViewModel()
        {
            OpenCommand = new Command<string>(OpenConverter);
        }

        private async void OpenConverter(string name)
        {
            int id = Array.IndexOf(Converters, name) + 1;
            // The full-screen ad that App.OnStart prepared is shown as a converter opens.
            GetDeviceInfo.ShowInterstitialAd();
            Page page = id == 7 ? (Page)new ConvertNumber() : new Home(id);
            page.Title = name;
            page.BackgroundColor = Color.White;
            // PushAsync needs the main page to be hosted in a NavigationPage.
            await Application.Current.MainPage.Navigation.PushAsync(page);
        }
    }
}
