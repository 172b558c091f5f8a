/*
 * Lists six pressure units and turns one entered value into the same pressure in every unit. A
 * unit's factor is the amount of it in one pascal. GetValueList parses the text, divides by the
 * chosen unit's factor to get pascals, and multiplies by each unit's factor into BaseValue. The
 * list is rebuilt from UnitData on each call.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class PressureList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        /// <summary>
        /// double.Parse uses the current culture and throws on null, empty or non-numeric val. Only
        /// objData.factor is read.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is units per pivot unit: dividing gives the pivot unit, multiplying each other.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Example: 1 atm entered is 101325 Pa, so Kilopascal gets 101.325, Bar gets
                // 1.01325, Torr gets 101325 × 760 / 101325 = 760, and Psi about 14.696.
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
        /// Each factor is the amount of that unit in one pascal, the pivot unit with factor 1.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Pascal
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Pascal";
            data.UnitDesc = "Pascal";
            data.factor = 1;
            data.UnitSymbol = "Pa";
            data.BaseValue = 1;
            master.Add(data);

            // Kilopascal
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Kilopascal";
            data.UnitDesc = "Kilopascal";
            data.factor = 0.001;
            data.UnitSymbol = "kPa";
            data.BaseValue = 0;
            master.Add(data);

            // Bar
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Bar";
            data.UnitDesc = "Bar";
            data.factor = Math.Pow(10, -5);
            data.UnitSymbol = "bar";
            data.BaseValue = 0;
            master.Add(data);

            // Atmosphere
            data = new UnitData();
            // The .0 in 101325.0 keeps the division in double arithmetic, since 1 / 101325 as
            // integers gives 0. The same holds for 760 / 101325.0 under Torr.
            data.ID = 4;
            data.UnitName = "Atmosphere";
            data.UnitDesc = "Atmosphere";
            // 1 atm = 101325 Pa.
            data.factor = 1 / 101325.0;
            data.UnitSymbol = "atm";
            data.BaseValue = 0;
            master.Add(data);

            // Psi
            data = new UnitData();
            // 6894.757293168 Pa is one pound-force, 4.4482216152605 N, spread over one square
            // inch, 0.00064516 m².
            data.ID = 5;
            data.UnitName = "Psi";
            data.UnitDesc = "Psi";
            // 1 psi = 1 lbf per square inch.
            data.factor = 1 / 6894.757293168;
            data.UnitSymbol = "psi";
            data.BaseValue = 0;
            master.Add(data);

            // Torr
            data = new UnitData();
            // One Torr entered gives 1 / (760 / 101325) = 101325 / 760 ≈ 133.322 Pa.
            data.ID = 6;
            data.UnitName = "Torr";
            data.UnitDesc = "Torr";
            // 1 atm = 760 Torr.
            data.factor = 760 / 101325.0;
            data.UnitSymbol = "Torr";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
