/*
 * Lists speed units and converts a typed value into every one of them through meters per second.
 * GetValueList parses the text, divides it by the chosen unit's factor to reach meters per second,
 * then multiplies that by each unit's factor in a newly built list. Because UnitData rebuilds the
 * list on each call, results never carry over between calls.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class SpeedConverterList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            // A new list each call, with only meters per second holding BaseValue 1.
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        /// <summary>
        /// Example: "36" with Kilometer per hour gives 36 / 3.6 = 10 m/s, so Mile per hour gets 10
        /// × 3600 / 1609.344 ≈ 22.37. double.Parse uses the current culture and throws on null or
        /// non-numeric text.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is units per pivot unit: dividing gives the pivot unit, multiplying each other.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // objData is only read for its factor, so it may come from any earlier list.
                data.BaseValue = dblVal * data.factor;
                master[x] = data;
            }
            return master;
        }

        protected override double ConvertFromBase(int subid, double val)
        {
            // Returns 0 for every subid and val; speed results come from the factors instead.
            double retVal = 0;
            return retVal;
        }

        protected override double ConvertToBase(int subid, double val)
        {
            double retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Each factor is the amount of that unit in one meter per second, the pivot unit with
        /// factor 1.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Meter per second
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Meter per second";
            data.UnitDesc = "Meter per second";
            data.factor = 1;
            data.UnitSymbol = "m/s";
            data.BaseValue = 1;
            master.Add(data);

            // Kilometer per hour
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Kilometer per hour";
            data.UnitDesc = "Kilometer per hour";
            // 1 m/s is 3600 m, or 3.6 km, per hour.
            data.factor = 3.6;
            data.UnitSymbol = "km/h";
            data.BaseValue = 0;
            master.Add(data);

            // Mile per hour
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Mile per hour";
            data.UnitDesc = "Mile per hour";
            // 3600 m per hour over 1609.344 m per mile is about 2.237; the decimal divisor keeps
            // this a double division.
            data.factor = 3600 / 1609.344;
            data.UnitSymbol = "mph";
            data.BaseValue = 0;
            master.Add(data);

            // Foot per second
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Foot per second";
            data.UnitDesc = "Foot per second";
            // One foot is 0.3048 m, so 1 m/s is about 3.281 ft/s.
            data.factor = 1 / 0.3048;
            data.UnitSymbol = "ft/s";
            data.BaseValue = 0;
            master.Add(data);

            // Knot
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Knot";
            data.UnitDesc = "Knot";
            // 1 kn = 1852 m per hour.
            data.factor = 3600 / 1852.0;
            data.UnitSymbol = "kn";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
