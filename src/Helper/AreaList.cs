/*
 * Lists ten area units and turns one entered value into the same area in every unit. Each unit
 * carries a factor, the amount of it in one square meter. GetValueList parses the text, divides by
 * the chosen unit's factor to get square meters, then multiplies by each unit's factor into
 * BaseValue. Both public methods build a fresh list from UnitData on every call, so items handed
 * out earlier are never changed by a later call.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class AreaList : BaseList
    {
        /// <summary>
        /// Gives the table as built, before any value is entered: Square Meter at 1 and every other
        /// unit at 0.
        /// </summary>
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        /// <summary>
        /// val is read with double.Parse, which uses the current culture's number format, so a
        /// null, empty or non-numeric string throws before any list is built. Only objData.factor
        /// is read, and objData need not be an item of the returned list.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is units per pivot unit: dividing gives the pivot unit, multiplying each other.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Example: 2 hectares gives 2 / 0.0001 = 20000 m², so Square Kilometer gets 20000
                // × 10⁻⁶ = 0.02 and Square Centimeter gets 20000 × 10000 = 2×10⁸.
                data.BaseValue = dblVal * data.factor;
                // The item was already changed in place; putting it back in its slot still raises
                // a Replace change on the ObservableCollection.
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
        /// Each factor is the amount of that unit in one square meter; Square Meter is the pivot unit
        /// and keeps factor 1.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            // In new UnitData() and in the return type, UnitData names the class, because a type
            // position looks up only types; UnitData() as a call names this method.
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Square Meter
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Square Meter";
            data.UnitDesc = "Square Meter";
            data.factor = 1;
            data.UnitSymbol = "m²";
            data.BaseValue = 1;
            master.Add(data);

            // Square Kilometer
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Square Kilometer";
            data.UnitDesc = "Square Kilometer";
            data.factor = Math.Pow(10, -6);
            data.UnitSymbol = "km²";
            data.BaseValue = 0;
            master.Add(data);

            // Square Centimeter
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Square Centimeter";
            data.UnitDesc = "Square Centimeter";
            data.factor = 10000;
            data.UnitSymbol = "cm²";
            data.BaseValue = 0;
            master.Add(data);

            // Square Millimeter
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Square Millimeter";
            data.UnitDesc = "Square Millimeter";
            data.factor = 1000000;
            data.UnitSymbol = "mm²";
            data.BaseValue = 0;
            master.Add(data);

            // Hectare
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Hectare";
            data.UnitDesc = "Hectare";
            data.factor = 0.0001;
            data.UnitSymbol = "ha";
            data.BaseValue = 0;
            master.Add(data);

            // Acre
            data = new UnitData();
            // Check on the factor below: one acre entered gives 4046.8564224 m², and Square Foot
            // then shows 4046.8564224 / 0.09290304 = 43560 ft².
            data.ID = 6;
            data.UnitName = "Acre";
            data.UnitDesc = "Acre";
            // 1 ac = 4046.8564224 m².
            data.factor = 1 / 4046.8564224;
            data.UnitSymbol = "ac";
            data.BaseValue = 0;
            master.Add(data);

            // Square Mile
            data = new UnitData();
            // 2589988.110336 m² is 640 × 4046.8564224, so one square mile entered shows exactly
            // 640 in the Acre row, up to double rounding.
            data.ID = 7;
            data.UnitName = "Square Mile";
            data.UnitDesc = "Square Mile";
            // 1 mi² = 1609.344² m².
            data.factor = 1 / 2589988.110336;
            data.UnitSymbol = "mi²";
            data.BaseValue = 0;
            master.Add(data);

            // Square Yard
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "Square Yard";
            data.UnitDesc = "Square Yard";
            // 1 yd² = 0.9144² m².
            data.factor = 1 / 0.83612736;
            data.UnitSymbol = "yd²";
            data.BaseValue = 0;
            master.Add(data);

            // Square Foot
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "Square Foot";
            data.UnitDesc = "Square Foot";
            // 1 ft² = 0.3048² m².
            data.factor = 1 / 0.09290304;
            data.UnitSymbol = "ft²";
            data.BaseValue = 0;
            master.Add(data);

            // Square Inch
            data = new UnitData();
            data.ID = 10;
            data.UnitName = "Square Inch";
            data.UnitDesc = "Square Inch";
            // 1 in² = 0.0254² m².
            data.factor = 1 / 0.00064516;
            data.UnitSymbol = "in²";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
