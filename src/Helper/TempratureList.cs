/*
 * Converts a temperature between Celsius, Kelvin, Fahrenheit and Rankine, using Celsius as the
 * common base. GetValueList parses the entered text and maps it to Celsius with ConvertToBase,
 * keyed by the source unit's ID. It then rebuilds the fixed four-unit list and fills each entry's
 * BaseValue through ConvertFromBase, rounded to two decimals. The factor and PlusFactor fields set
 * on each unit are not read by this conversion, because the math lives in the two ID switches.
 * Adding a unit therefore needs a list entry plus a case in both switches.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace UnitConverterApp.Helper
{
    public class TempratureList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();
            return master;
        }

        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // double.Parse uses the current culture and throws on null or non-numeric text; e.g.
            // "212" from Fahrenheit (ID 3) gives (212 - 32) / 1.8 = 100 °C.
            double dblVal = ConvertToBase(objData.ID, double.Parse(val));

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // From 100 °C this yields 100, 373.15, 212 and 671.67 for IDs 1 to 4; Math.Round
                // to two places uses banker's rounding on exact midpoints.
                data.BaseValue = Math.Round(ConvertFromBase(data.ID, dblVal), 2);
                master[x] = data;
            }
            return master;
        }

        protected override double ConvertFromBase(int subid, double val)
        {
            double retVal = 0;
            // An ID outside 1 to 4 matches no case, so retVal stays 0 and 0 is returned; the same
            // holds in ConvertToBase.
            switch (subid)
            {
                case 1: //Celsius
                    retVal = val;
                    break;
                case 2: //Kelvin
                    retVal = val + 273.15;
                    break;
                case 3: // Fahrenheit
                    retVal = val * 1.8 + 32;
                    break;
                case 4: // Rankine
                    retVal = (val + 273.15) * 1.8;
                    break;
            }
            return retVal;
        }

        protected override double ConvertToBase(int subid, double val)
        {
            double retVal = 0;
            switch (subid)
            {
                case 1: //Celsius
                    retVal = val;
                    break;
                case 2: //Kelvin
                    retVal = val - 273.15;
                    break;
                case 3: // Fahrenheit
                    retVal = (val - 32) / 1.8;
                    break;
                case 4: // Rankine
                    // 491.67 is 273.15 × 1.8, so this exactly inverts the Rankine case of
                    // ConvertFromBase.
                    retVal = (val - 491.67) / 1.8;
                    break;
            }
            return retVal;
        }

        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Celsius
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Celsius";
            data.UnitDesc = "Celsius";
            data.PlusFactor = 0;
            data.factor = 1;
            data.UnitSymbol = "°C";
            data.BaseValue = 1;
            master.Add(data);

            // Kelvin
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Kelvin";
            data.UnitDesc = "Kelvin";
            data.PlusFactor = 273.15;
            data.factor = 1;
            data.UnitSymbol = "K";
            data.BaseValue = 0;
            master.Add(data);

            // Fahrenheit
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Fahrenheit";
            data.UnitDesc = "Fahrenheit";
            data.factor = 1.8;
            data.PlusFactor = 32;
            data.UnitSymbol = "°F";
            data.BaseValue = 0;
            master.Add(data);

            // Rankine
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Rankine";
            data.UnitDesc = "Rankine";
            data.factor = 1.8;
            data.PlusFactor = -491.67;
            data.UnitSymbol = "°R";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
