/*
 * Shows one family of units chosen by a numeric id and converts a typed value into each unit of
 * that family. LoadData picks a BaseList subclass from the id and fills the picker with its units.
 * Each text change or picker change then calls Convert, which hands the parsed value and the
 * selected unit to that same BaseList and shows the returned list in the list view.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UnitConverterApp.Helper;

namespace UnitConverterApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        int ID;
        ObservableCollection<UnitData> list = new ObservableCollection<UnitData>();
        /// <summary>
        /// Set once in LoadData and read by Convert, so conversions always use the family chosen
        /// for this page's id.
        /// </summary>
        BaseList baseList;
        public Home(int id)
        {
            // Must run before LoadData, which sets properties on the picker that this call
            // creates.
            InitializeComponent();
            ID = id;
            LoadData(id);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Hides the popup container every time the page comes into view.
            ctnPopup.IsVisible = false;

        }

        private void LoadData(int id)
        {
            // An id with no matching case leaves list as the empty collection it was created as.
            switch (id)
            {
                case 1:
                    baseList = new LengthList();
                    list = baseList.GetList();
                    break;
                case 2:
                    baseList = new TempratureList();
                    list = baseList.GetList();
                    break;
                case 3:
                    baseList = new AreaList();
                    list = baseList.GetList();
                    break;
                case 4:
                    baseList = new VolumeList();
                    list = baseList.GetList();
                    break;
                case 5:
                    baseList = new TimeList();
                    list = baseList.GetList();
                    break;
                case 6:
                    baseList = new WeightList();
                    list = baseList.GetList();
                    break;
                case 8:
                    baseList = new DataStorageList();
                    list = baseList.GetList();
                    break;
                case 9:
                    baseList = new AngleList();
                    list = baseList.GetList();
                    break;
                case 10:
                    baseList = new SpeedConverterList();
                    list = baseList.GetList();
                    break;
                case 11:
                    baseList = new PressureList();
                    list = baseList.GetList();
                    break;
            }
            picker.ItemsSource = list;
            // The picker shows each UnitData's UnitName, and index 0 selects the first unit of the
            // family.
            picker.ItemDisplayBinding = new Binding("UnitName");
            picker.SelectedIndex = 0;
        }

        private void txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            Convert();
        }

        private void picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Convert();
        }

        private void Convert()
        {
            double value = 0;
            // Leading and trailing spaces are removed first, so " 12 " converts as 12. If the text
            // does not parse, the list view keeps its previous results.
            if (double.TryParse(txtValue.Text.Trim(), out value))
            {
                var selectedData = picker.SelectedItem as UnitData;
                var convertedDataList = baseList.GetValueList(value.ToString(), selectedData);
                listview.ItemsSource = convertedDataList;
            }
        }

        private void listview_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clears the selection so a tapped row does not stay selected.
            listview.SelectedItem = null;
        }

        private void txtValue_Unfocused(object sender, FocusEventArgs e)
        {
            // An empty field is reset to "0" when it loses focus.
            if (string.IsNullOrEmpty(txtValue.Text))
            {
                txtValue.Text = "0";
            }
        }
    }
}
