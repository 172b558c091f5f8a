/*
 * A number-base converter page in which the picker chooses the base the user types in, and each
 * edit is cut down to that base's allowed digits before conversion. The picker and the entry both
 * lead to the same filtering handler, which ends by handing the text to the shared NumberList for
 * the list view's results. LoadData must run before any handler, because the handlers read the
 * picker's selected unit and the list.
 */
using System.Collections.ObjectModel;
using System.Linq;
using UnitConverterApp.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UnitConverterApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConvertNumber : ContentPage
    {
        /// <summary>
        /// Replaced by the list from NumberList in LoadData, so the empty collection given here is
        /// never shown.
        /// </summary>
        ObservableCollection<UnitData> list = new ObservableCollection<UnitData>();
        /// <summary>
        /// Kept so that Convert can call GetValueList on the same NumberList that filled the
        /// picker.
        /// </summary>
        BaseList baseList;

        public ConvertNumber()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            baseList = new NumberList();
            list = baseList.GetList();

            picker.ItemsSource = list;
            picker.ItemDisplayBinding = new Binding("UnitName");
            // Choosing the first unit here means SelectedItem is set before the handlers read its
            // ID.
            picker.SelectedIndex = 0;   
        }

        private void txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The text is upper-cased before filtering, so a typed "a" survives as "A" for
            // hexadecimal, and the entry is written back upper-case.
            string strval = txtValue.Text.ToUpper();
            UnitData selUnit = picker.SelectedItem as UnitData;

            // Each case keeps only the characters valid for the unit's ID, so with ID 2, "1a2"
            // becomes "1A2" and then "1". Filtering the already-filtered text again gives the same
            // string, so writing it back is stable. An ID outside 1 to 9 leaves the text as typed.
            switch (selUnit.ID)
            {
                case 1:
                    // This is the only case that uses char.IsDigit rather than a fixed list of
                    // characters.
                    txtValue.Text = new string(strval.Where(char.IsDigit).ToArray());
                    break;
                case 2:
                    // Cases 2 and 5 keep the same two digits.
                    txtValue.Text = new string(strval.Where(x => x == '1' || x == '0')
                                                   .ToArray());
                    break;
                case 3:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2' ||
                                                    x == '3' ||
                                                    x == '4' ||
                                                    x == '5' ||
                                                    x == '6' ||
                                                    x == '7')
                                                   .ToArray());
                    break;
                case 4:
                    // With ID 4, "1a2g" becomes "1A2", because G is outside 0 to F.
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2' ||
                                                    x == '3' ||
                                                    x == '4' ||
                                                    x == '5' ||
                                                    x == '6' ||
                                                    x == '7' ||
                                                    x == '8' ||
                                                    x == '9' ||
                                                    x == 'A' ||
                                                    x == 'B' ||
                                                    x == 'C' ||
                                                    x == 'D' ||
                                                    x == 'E' ||
                                                    x == 'F')
                                                   .ToArray());
                    break;
                case 5:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1')
                                                   .ToArray());
                    break;
                case 6:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2')
                                                   .ToArray());
                    break;
                case 7:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2' ||
                                                    x == '3')
                                                   .ToArray());
                    break;
                case 8:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2' ||
                                                    x == '3' ||
                                                    x == '4')
                                                   .ToArray());
                    break;
                case 9:
                    txtValue.Text = new string(strval.Where(x => x == '0' ||
                                                    x == '1' ||
                                                    x == '2' ||
                                                    x == '3' ||
                                                    x == '4' ||
                                                    x == '5')
                                                   .ToArray());
                    break;
            }
            // Runs after every case, including an ID with no filter.
            Convert();
        }

        private void picker_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UnitData selUnit = picker.SelectedItem as UnitData;

            // Only ID 4 gets the default keyboard, because its digits include the letters A to F.
            // Every other unit uses only 0 to 9.
            if(selUnit.ID == 4)
            {
                txtValue.Keyboard = Keyboard.Default;
            }
            else
            {
                txtValue.Keyboard = Keyboard.Numeric;
            }
            // Calls the text handler directly so the current entry is filtered again under the new
            // base and converted again. Switching from ID 4 to ID 3 turns "1A7" into "17". The
            // handler does not read its arguments, so null is passed.
            txtValue_TextChanged(null, null);
        }

        private void Convert()
        {
            // The filtered digits are handed on as typed, in the selected unit's base; an empty
            // entry leaves the previous result on screen.
            string val = txtValue.Text.Trim();
            if (val.Length > 0)
            {
                UnitData selUnit = picker.SelectedItem as UnitData;
                ObservableCollection<UnitData> localList 
                    = baseList.GetValueList(val, selUnit);

                // Each conversion replaces the whole result list.
                listview.ItemsSource = localList;
            }
        }

        private void listview_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection stops a tapped result row from staying highlighted.
            listview.SelectedItem = null;
        }

        private void txtValue_Unfocused(object sender, FocusEventArgs e)
        {
            // Convert does nothing on blank text, so this puts "0" back when the entry is left
            // empty.
            if(string.IsNullOrEmpty(txtValue.Text))
            {
                txtValue.Text = "0";
            }
        }
    }
}
