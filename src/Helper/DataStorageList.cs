/*
 * Lists seven data storage units, from bit to petabyte, and turns one entered value into the same
 * amount in every unit. Factors count each unit in one bit. GetValueList divides the parsed value
 * by the chosen unit's factor to get bits, then multiplies by each unit's factor into BaseValue.
 * Each call rebuilds the list from UnitData, so lists handed out earlier keep their values.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class DataStorageList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            ObservableCollection<UnitData> master = UnitData();

            return master;
        }

        /// <summary>
        /// double.Parse follows the current culture and throws on null, empty or non-numeric text,
        /// so nothing is returned for such input.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is units per pivot unit: dividing gives the pivot unit, multiplying each other.
            double dblVal = double.Parse(val) / objData.factor;

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                // Example: 1 Megabyte, with factor 0.125 / 1024², is 8 × 1048576 = 8388608 bits,
                // so Kilobyte gets 8388608 × 0.125 / 1024 = 1024 and Byte gets 1048576.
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
        /// Each factor is the amount of that unit in one bit; Bit is the pivot unit and keeps factor 1.
        /// A byte is 8 bits and each larger unit is 1024 of the one before.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Bit
            data = new UnitData();
            data.ID = 1;
            data.UnitName = "Bit";
            data.UnitDesc = "Bit";
            data.factor = 1;
            data.UnitSymbol = "b";
            data.BaseValue = 1;
            // Every factor in this table is a power of two, so dividing and multiplying by them is
            // exact in a double, and whole inputs convert between units with no rounding.
            master.Add(data);

            // Byte
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Byte";
            data.UnitDesc = "Byte";
            data.factor = 0.125;
            data.UnitSymbol = "B";
            data.BaseValue = 0;
            master.Add(data);

            // Kilobyte
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Kilobyte";
            data.UnitDesc = "Kilobyte";
            data.factor = 0.125 / 1024;
            data.UnitSymbol = "KB";
            data.BaseValue = 0;
            master.Add(data);

            // Megabyte
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Megabyte";
            data.UnitDesc = "Megabyte";
            data.factor = 0.125 / Math.Pow(1024, 2);
            data.UnitSymbol = "MB";
            data.BaseValue = 0;
            master.Add(data);

            // Gigabyte
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Gigabyte";
            data.UnitDesc = "Gigabyte";
            data.factor = 0.125 / Math.Pow(1024, 3);
            data.UnitSymbol = "GB";
            data.BaseValue = 0;
            master.Add(data);

            // Terabyte
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Terabyte";
            data.UnitDesc = "Terabyte";
            data.factor = 0.125 / Math.Pow(1024, 4);
            data.UnitSymbol = "TB";
            data.BaseValue = 0;
            master.Add(data);

            // Petabyte
            data = new UnitData();
            data.ID = 7;
            data.UnitName = "Petabyte";
            data.UnitDesc = "Petabyte";
            // 1 PB is 8 × 1024⁵ = 2⁵³ bits, the largest power of two up to which a double still
            // holds every whole number exactly.
            data.factor = 0.125 / Math.Pow(1024, 5);
            data.UnitSymbol = "PB";
            data.BaseValue = 0;
            master.Add(data);

            return master;
        }
    }
}
