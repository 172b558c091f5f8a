/*
 * Converts a volume across 23 metric, US, imperial and cubic units, with liters as the common
 * base. Each entry's factor is how many of that unit make one liter, which is the opposite sense
 * from the time converter. GetValueList divides the input by the source factor to get liters, then
 * multiplies liters by each target factor. The private UnitData method builds a new collection
 * with new entries on every call, so GetList and GetValueList hand out independent lists.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace UnitConverterApp.Helper
{
    public class VolumeList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // Example: "500" from Milliliter (factor 1000) gives 500 / 1000 = 0.5 liters.
            // double.Parse uses the current culture and throws on null or non-numeric input; a
            // source factor of zero would give infinity, though no entry here has one.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Continuing, Cubic Meter gets 0.5 × 0.001 = 0.0005, US Gallon 0.5 × 0.2641721769
                // ≈ 0.1321 and Cubic Inch 0.5 × 61.023744095 ≈ 30.51; values are not rounded.
                data.BaseValue = dblVal * data.factor;
                // Assigning through the indexer stores the updated entry even when UnitData is a
                // value type and data is a copy.
                master[x] = data;
            }
            return master;
        }

        protected override double ConvertFromBase(int subid, double val)
        {
            double retVal = 0;
            return retVal;
        }

        protected override double ConvertToBase(int subid, double val)
        {
            double retVal = 0;
            return retVal;
        }

        private ObservableCollection<UnitData> UnitData()
        {
            // The order of the Add calls fixes each unit's index in the returned collection, and
            // IDs 1 to 23 are assigned to match that order.
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            //Liter
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Liter";
            data.UnitDesc = "Liter";
            data.factor = 1;
            data.UnitSymbol = "L";
            // The BaseValue set here is what GetList returns before any conversion; GetValueList
            // overwrites it for every entry.
            data.BaseValue = 0;
            master.Add(data);

            //Milliliter
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Milliliter";
            data.UnitDesc = "Milliliter";
            // Factor 1000 means 1 liter = 1000 mL, so a liter amount is multiplied by it to
            // express milliliters.
            data.factor = 1000;
            data.UnitSymbol = "mL";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Meter
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Cubic Meter";
            data.UnitDesc = "Cubic Meter";
            // One cubic meter holds 1000 liters, so one liter is 0.001 m³.
            data.factor = 0.001;
            data.UnitSymbol = "m³";
            data.BaseValue = 1;
            master.Add(data);

            // Cubic Kilometer
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Cubic Kilometer";
            data.UnitDesc = "Cubic Kilometer";
            // A cubic kilometer is 10^12 liters, so one liter is 10^-12 km³; Math.Pow yields the
            // nearest double.
            data.factor = Math.Pow(10, -12);
            data.UnitSymbol = "km³";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Centimeter
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Cubic Centimeter";
            data.UnitDesc = "Cubic Centimeter";
            // Same factor as Milliliter, so both entries always get the same number.
            data.factor = 1000;
            data.UnitSymbol = "cm³";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Millimeter
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Cubic Millimeter";
            data.UnitDesc = "Cubic Millimeter";
            data.factor = 1000000;
            data.UnitSymbol = "mm³";
            data.BaseValue = 0;
            master.Add(data);

            // US Gallon
            data = new UnitData();
            data.ID = 7;
            data.UnitName = "US Gallon";
            data.UnitDesc = "US Gallon";
            // Non-metric factors are the unit count in one liter written as rounded decimals, so
            // their precision limits the result; e.g. 10 L gives 2.641721769 gal.
            data.factor = 0.2641721769;
            data.UnitSymbol = "gal (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Quart
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "US Quart";
            data.UnitDesc = "US Quart";
            // The quart, pint, cup, fluid ounce, tablespoon and teaspoon factors step up from the
            // gallon by 4, 2, 2, 8, 2 and 3 within rounding, e.g. 0.2641721769 × 4 ≈ 1.0566887.
            data.factor = 1.0566887074;
            data.UnitSymbol = "qt (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Pint
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "US Pint";
            data.UnitDesc = "US Pint";
            data.factor = 2.1133774149;
            data.UnitSymbol = "pt (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Cup
            data = new UnitData();
            data.ID = 10;
            data.UnitName = "US Cup";
            data.UnitDesc = "US Cup";
            data.factor = 4.2267548297;
            data.UnitSymbol = "cup (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Fluid Ounce
            data = new UnitData();
            data.ID = 11;
            data.UnitName = "US Fluid Ounce";
            data.UnitDesc = "US Fluid Ounce";
            data.factor = 33.814038638;
            data.UnitSymbol = "fl oz (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Table Spoon
            data = new UnitData();
            data.ID = 12;
            data.UnitName = "US Table Spoon";
            data.UnitDesc = "US Table Spoon";
            data.factor = 67.628077276;
            data.UnitSymbol = "tbsp (US)";
            data.BaseValue = 0;
            master.Add(data);

            // U.S. Tea Spoon
            data = new UnitData();
            data.ID = 13;
            data.UnitName = "US Tea Spoon";
            data.UnitDesc = "US Tea Spoon";
            data.factor = 202.88423183;
            data.UnitSymbol = "tsp (US)";
            data.BaseValue = 0;
            master.Add(data);

            // Imperial Gallon
            data = new UnitData();
            data.ID = 14;
            data.UnitName = "Imperial Gallon";
            data.UnitDesc = "Imperial Gallon";
            // Imperial factors follow the same pattern from the imperial gallon: quart ×4, pint
            // ×2, fluid ounce ×20, tablespoon ×1.6 and teaspoon ×3.
            data.factor = 0.2199692483;
            data.UnitSymbol = "gal (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // U.K. Quart
            data = new UnitData();
            data.ID = 15;
            data.UnitName = "Imperial Quart";
            data.UnitDesc = "Imperial Quart";
            data.factor = 0.8798769932;
            data.UnitSymbol = "qt (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // U.K. Pint
            data = new UnitData();
            data.ID = 16;
            data.UnitName = "Imperial Pint";
            data.UnitDesc = "Imperial Pint";
            data.factor = 1.7597539864;
            data.UnitSymbol = "pt (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // U.K. Fluid Ounce (Imperial Fluid Ounce)
            data = new UnitData();
            data.ID = 17;
            data.UnitName = "Imperial Fluid Ounce";
            data.UnitDesc = "Imperial Fluid Ounce";
            data.factor = 35.195079728;
            data.UnitSymbol = "fl oz (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // U.K. Table Spoon (Imperial Table Spoon)
            data = new UnitData();
            data.ID = 18;
            data.UnitName = "Imperial Table Spoon";
            data.UnitDesc = "Imperial Table Spoon";
            data.factor = 56.312127565;
            data.UnitSymbol = "tbsp (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // U.K. Tea Spoon (Imperial Tea Spoon)
            data = new UnitData();
            data.ID = 19;
            data.UnitName = "Imperial Tea Spoon";
            data.UnitDesc = "Imperial Tea Spoon";
            data.factor = 168.93638269;
            data.UnitSymbol = "tsp (UK)";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Mile
            data = new UnitData();
            data.ID = 20;
            data.UnitName = "Cubic Mile";
            data.UnitDesc = "Cubic Mile";
            // Written as a mantissa times Math.Pow(10, -13), so 1 liter ≈ 2.399e-13 mi³; results
            // this small are kept as raw doubles, not rounded.
            data.factor = 2.399128636 * Math.Pow(10, -13);
            data.UnitSymbol = "mi³";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Yard
            data = new UnitData();
            data.ID = 21;
            data.UnitName = "Cubic Yard";
            data.UnitDesc = "Cubic Yard";
            // Cubic yard, foot and inch factors use the same per-liter sense: 0.0353146667 / 27 ≈
            // 0.0013079506 yd³, and × 1728 ≈ 61.023744 in³.
            data.factor = 0.0013079506;
            data.UnitSymbol = "yd³";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Foot
            data = new UnitData();
            data.ID = 22;
            data.UnitName = "Cubic Foot";
            data.UnitDesc = "Cubic Foot";
            data.factor = 0.0353146667;
            data.UnitSymbol = "ft³";
            data.BaseValue = 0;
            master.Add(data);

            // Cubic Inch
            data = new UnitData();
            data.ID = 23;
            data.UnitName = "Cubic Inch";
            data.UnitDesc = "Cubic Inch";
            data.factor = 61.023744095;
            data.UnitSymbol = "in³";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
