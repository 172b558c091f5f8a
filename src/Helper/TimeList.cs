/*
 * Converts a time value across nine units from picoseconds to weeks, using seconds as the common
 * base. Each entry's factor is the number of seconds in one of that unit. GetValueList multiplies
 * the input by the source unit's factor to reach seconds, then divides by each target factor. The
 * private UnitData method builds a new collection of new entries on every call, so a conversion
 * does not touch a list handed out earlier.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace UnitConverterApp.Helper
{
    public class TimeList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();
            return master;
        }

        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // Example: "1500" from Millisecond gives 1500 × 0.001 = 1.5 seconds; parsing follows
            // the current culture and throws on null or non-numeric text.
            double dblVal = double.Parse(val) * objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Continuing, Minute gets 1.5 / 60 = 0.025 and Microsecond 1.5 / 0.000001 =
                // 1,500,000; unlike temperature, no rounding is applied, so tiny or huge results
                // are stored as full doubles.
                data.BaseValue = dblVal / data.factor;
                // If UnitData is a struct, data is a copy and this write-back is what stores the
                // new BaseValue; for a class it reassigns the same object.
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
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Second
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Second";
            data.UnitDesc = "Second";
            data.UnitSymbol = "s";
            data.factor = 1;
            master.Add(data);

            //Millisecond
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Millisecond";
            data.UnitDesc = "Millisecond";
            data.UnitSymbol = "ms";
            // Sub-second factors come from Math.Pow, so they are the nearest doubles to 10^-3,
            // 10^-6 and so on, not exact decimals.
            data.factor = Math.Pow(10, -3);
            master.Add(data);

            // Microsecond
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Microsecond";
            data.UnitDesc = "Microsecond";
            data.UnitSymbol = "µs";
            data.factor = Math.Pow(10, -6);
            master.Add(data);

            // Nanosecond
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Nanosecond";
            data.UnitDesc = "Nanosecond";
            data.UnitSymbol = "ns";
            data.factor = Math.Pow(10, -9);
            master.Add(data);

            // Picosecond
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Picosecond";
            data.UnitDesc = "Picosecond";
            data.UnitSymbol = "ps";
            data.factor = Math.Pow(10, -12);
            master.Add(data);

            // Hour
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Hour";
            data.UnitDesc = "Hour";
            data.factor = 3600;
            data.UnitSymbol = "Hr";
            data.BaseValue = 0;
            master.Add(data);

            // Minute
            data = new UnitData();
            data.ID = 7;
            data.UnitName = "Minute";
            data.UnitDesc = "Minute";
            data.UnitSymbol = "min";
            data.factor = 60;
            master.Add(data);

            // Day
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "Day";
            data.UnitDesc = "Day";
            data.UnitSymbol = "d";
            data.factor = 86400;
            master.Add(data);

            // Week
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "Week";
            data.UnitDesc = "Week";
            data.factor = 604800;
            data.UnitSymbol = "wk";
            master.Add(data);

            return master;
        }
    }
}
