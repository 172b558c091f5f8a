/*
 * Converts a mass across ten units, with kilograms as the common base. Each factor is how many of
 * that unit make one kilogram. GetValueList divides the input by the source factor to reach
 * kilograms, then multiplies by each target factor, the same scheme as the volume converter. Every
 * call builds a fresh list of new entries, and results are left unrounded.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace UnitConverterApp.Helper
{
    public class WeightList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // Example: "2" from Pound gives 2 / 2.2046244202 ≈ 0.907185 kg; parsing follows the
            // current culture and throws on null or non-numeric text.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Continuing, Gram gets ≈ 907.18, Ounce ≈ 32.000 and Metric Ton ≈ 0.000907.
                data.BaseValue = dblVal * data.factor;
                // The indexer write stores the change even if UnitData is a value type and data is
                // a copy.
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
            // A new collection per call keeps GetValueList from changing entries already handed
            // out by GetList.
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Kilogram
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Kilogram";
            data.UnitDesc = "Kilogram";
            data.factor = 1;
            data.UnitSymbol = "kg";
            // Kilogram's BaseValue of 1 is the starting value GetList returns; every other entry
            // starts at 0 until GetValueList fills them.
            data.BaseValue = 1;
            master.Add(data);

            // Gram
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Gram";
            data.UnitDesc = "Gram";
            data.factor = 1000;
            data.UnitSymbol = "g";
            data.BaseValue = 0;
            master.Add(data);

            // Milligram
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Milligram";
            data.UnitDesc = "Milligram";
            data.factor = 1000000;
            data.UnitSymbol = "mg";
            data.BaseValue = 0;
            master.Add(data);

            // Metric Ton
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Metric Ton";
            data.UnitDesc = "Metric Ton";
            data.factor = 0.001;
            data.UnitSymbol = "t";
            data.BaseValue = 0;
            master.Add(data);

            // Long Ton
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Long Ton";
            data.UnitDesc = "Long Ton";
            // Ton factors are below 1 because a kilogram is a small fraction of a ton; 1000 kg ×
            // 0.0009842073 ≈ 0.984 long tons.
            data.factor = 0.0009842073;
            data.UnitSymbol = "ltn";
            data.BaseValue = 0;
            master.Add(data);

            // Short Ton
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Short Ton";
            data.UnitDesc = "Short Ton";
            data.factor = 0.0011023122;
            data.UnitSymbol = "stn";
            data.BaseValue = 0;
            master.Add(data);

            // Pound
            data = new UnitData();
            data.ID = 7;
            data.UnitName = "Pound";
            data.UnitDesc = "Pound";
            data.factor = 2.2046244202;
            data.UnitSymbol = "lb";
            data.BaseValue = 0;
            master.Add(data);

            // Ounce
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "Ounce";
            data.UnitDesc = "Ounce";
            data.factor = 35.273990723;
            data.UnitSymbol = "oz";
            data.BaseValue = 0;
            master.Add(data);

            // Carrat
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "Carrat";
            data.UnitDesc = "Carrat";
            // Factor 5000 means 1 kg equals 5000 of this unit, so one of it is 0.2 g.
            data.factor = 5000;
            data.UnitSymbol = "Crt";
            data.BaseValue = 0;
            master.Add(data);

            // Atomic Mass Unit
            data = new UnitData();
            data.ID = 10;
            data.UnitName = "Atomic Mass Unit";
            data.UnitDesc = "Atomic Mass Unit";
            // Built from a mantissa and Math.Pow(10, 26), so even 1 g (0.001 kg) gives about
            // 6.022e23 of this unit.
            data.factor = 6.022136652 * Math.Pow(10, 26);
            data.UnitSymbol = "u";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
