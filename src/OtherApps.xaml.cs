/*
 * Shows a page listing related apps and opens the matching store page when one is tapped. Each
 * time the page appears it empties and refills the in-memory list, then binds it to the list view,
 * so returning to the page never duplicates entries. A tap reads the tapped AppData and picks its
 * Android or iOS link from Device.RuntimePlatform before handing that link to the system launcher.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UnitConverterApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherApps : ContentPage
    {
        /// <summary>
        /// Backing list for the list view, owned by this page and rebuilt in OnAppearing.
        /// </summary>
        List<AppData> lst = new List<AppData>();
        public OtherApps()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            this.Title = "Other Apps";
            // Clearing first keeps repeated appearances from adding the four entries again.
            lst.Clear();
            AddData();
            listview.ItemsSource = lst;
        }
        void listview_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var appdata = e.Item as AppData;
            string url = "";
            // Any platform other than Android, not only iOS, takes the iOS link.
            if (Device.RuntimePlatform== Device.Android)
            {
                url = appdata.URLandroid;
                listview.SelectedItem = null;
            }
            else
            {
                url = appdata.URLiOS;
            }
            // new Uri throws UriFormatException if the chosen link is empty or malformed. The
            // returned task is not awaited, so the handler returns before the launch completes.
            Xamarin.Essentials.Launcher.OpenAsync(new Uri(url));
        }
        /// <summary>
        /// Entries are added in display order. Each one needs both links set, because the tap
        /// handler reads one or the other depending on the platform.
        /// </summary>
        void AddData()
        {
            AppData appdata = new AppData();
            appdata.image = "finacemanageicon.png";
            appdata.AppName = "Finance Manager";
            appdata.AppDesc = "Feature rich App to manage your routine expense and income of your multiple projects.";
            appdata.URLandroid= "https://play.google.com/store/apps/details?id=com.example.financemanager";
            appdata.URLiOS ="https://itunes.apple.com/us/app/finance-manager/id1000000001";
            lst.Add(appdata);

            appdata = new AppData();
            appdata.image = "agecal.png";
            appdata.AppName = "Age Calculator";
            appdata.AppDesc = "Calulate difference between two dates in Year,Month,Days,Hours,Minutes and seconds";
            appdata.URLandroid = "https://play.google.com/store/apps/details?id=com.example.agecalculator";
            appdata.URLiOS = "https://itunes.apple.com/us/app/age-calculator/id1000000002";
            lst.Add(appdata);

            appdata = new AppData();
            appdata.image = "worldclock.png";
            appdata.AppName = "World Clock";
            appdata.AppDesc = "Check current/future time in other cities";
            appdata.URLandroid = "https://play.google.com/store/apps/details?id=com.example.worldclock";
            appdata.URLiOS = "https://itunes.apple.com/us/app/world-clock/id1000000003";
            lst.Add(appdata);

            appdata = new AppData();
            appdata.image = "mileage.png";
            appdata.AppName = "Mileage and Expense log";
            appdata.AppDesc = "Manage your vehicle expenses and check mileage history.";
            appdata.URLandroid = "https://play.google.com/store/apps/details?id=com.example.mileagelog";
            appdata.URLiOS = "https://itunes.apple.com/us/app/vehicle-mileage-expense/id1000000004";
            lst.Add(appdata);
        }
    }
    /// <summary>
    /// Data item bound by the list view: image holds an image file name, and the two URL properties
    /// hold the per-platform store links.
    /// </summary>
    public class AppData
    {
        public string image { get; set; }
        public string AppName { get; set; }
        public string AppDesc { get; set; }
        public string URLandroid { get; set; }
        public string URLiOS { get; set; }
    }
}
