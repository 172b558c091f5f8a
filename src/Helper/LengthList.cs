/*
 * Lists eleven length units, metric, imperial and nautical, and turns one entered value into the
 * same length in every unit. Each unit's factor is the amount of it in one meter. GetValueList
 * parses the text, divides by the chosen unit's factor to reach meters, and multiplies by each
 * unit's factor into BaseValue. Both public methods build a new list from UnitData on each call,
 * so earlier results are never touched.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class LengthList : BaseList
    {
        /// <summary>
        /// Before any value is entered, Meter shows 1 and every other unit shows 0.
        /// </summary>
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        /// <summary>
        /// double.Parse reads val in the current culture's number format and throws on null, empty
        /// or non-numeric text. Only the factor of objData is used, and a fresh list is returned
        /// either way.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is units per pivot unit: dividing gives the pivot unit, multiplying each other.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Example: 3 feet entered gives 3 / (1 / 0.3048) = 0.9144 m, so Yard gets 0.9144 /
                // 0.9144 = 1 and Inch gets 0.9144 / 0.0254 = 36, up to double rounding.
                data.BaseValue = dblVal * data.factor;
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

        /// <summary>
        /// Each factor is the amount of that unit in one meter; Meter is the pivot unit and keeps
        /// factor 1.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            // Units appear in the order they are added here, with IDs 1 to 11 in that order;
            // nothing in this class reads the IDs.
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Meter
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Meter";
            data.UnitDesc = "Meter";
            data.factor = 1;
            data.UnitSymbol = "m";
            data.BaseValue = 1;
            master.Add(data);

            // Kilometer
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Kilometer";
            data.UnitDesc = "Kilometer";
            data.factor = 0.001;
            data.UnitSymbol = "km";
            data.BaseValue = 0;
            master.Add(data);

            // Centimeter
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Centimeter";
            data.UnitDesc = "Centimeter";
            data.factor = 100;
            data.UnitSymbol = "cm";
            data.BaseValue = 0;
            master.Add(data);

            // Millimeter
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Millimeter";
            data.UnitDesc = "Millimeter";
            data.factor = 1000;
            data.UnitSymbol = "mm";
            data.BaseValue = 0;
            master.Add(data);

            // Micrometer
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Micrometer";
            data.UnitDesc = "Micrometer";
            data.factor = Math.Pow(10, 6);
            data.UnitSymbol = "µm";
            data.BaseValue = 0;
            master.Add(data);

            // Nanometer
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Nanometer";
            data.UnitDesc = "Nanometer";
            data.factor = Math.Pow(10, 9);
            data.UnitSymbol = "nm";
            data.BaseValue = 0;
            master.Add(data);

            // Mile
            data = new UnitData();
            // Check: one mile entered is 1609.344 m, which shows as 1609.344 / 0.3048 = 5280 ft,
            // 1760 yd and 63360 in.
            data.ID = 7;
            data.UnitName = "Mile";
            data.UnitDesc = "Mile";
            // 1 mi = 1609.344 m.
            data.factor = 1 / 1609.344;
            data.UnitSymbol = "mi";
            data.BaseValue = 0;
            master.Add(data);

            // Yard
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "Yard";
            data.UnitDesc = "Yard";
            // 1 yd = 0.9144 m.
            data.factor = 1 / 0.9144;
            data.UnitSymbol = "yd";
            data.BaseValue = 0;
            master.Add(data);

            // Foot
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "Foot";
            data.UnitDesc = "Foot";
            // 1 ft = 0.3048 m.
            data.factor = 1 / 0.3048;
            data.UnitSymbol = "ft";
            data.BaseValue = 0;
            master.Add(data);

            // Inch
            data = new UnitData();
            data.ID = 10;
            data.UnitName = "Inch";
            data.UnitDesc = "Inch";
            // 1 in = 0.0254 m.
            data.factor = 1 / 0.0254;
            data.UnitSymbol = "in";
            data.BaseValue = 0;
            master.Add(data);

            // Nautical Mile
            data = new UnitData();
            // The factor below must keep the .0 in 1852.0, because 1 / 1852 is integer division in
            // C# and gives 0. Every value would then be divided by a zero factor.
            data.ID = 11;
            data.UnitName = "Nautical Mile";
            data.UnitDesc = "Nautical Mile";
            // 1 nmi = 1852 m.
            data.factor = 1 / 1852.0;
            data.UnitSymbol = "nmi";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
