/*
 * Converts an angle typed as text into every supported angle unit at once, with degrees as the
 * common base. Each unit carries a factor giving how many degrees one of that unit holds.
 * GetValueList multiplies the input by the source unit's factor to reach degrees, then divides by
 * each target unit's factor. UnitData builds a fresh list on every call, so GetList and
 * GetValueList never share or alter each other's items.
 */
using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public class AngleList : BaseList
    {
        public override ObservableCollection<UnitData> GetList()
        {
            return UnitData();
        }
        /// <summary>
        /// Worked example: val "2" with revolution (factor 360) gives 720 degrees. Minute (factor
        /// about 1/60) then gets 720 / 0.01667 ≈ 43200, and radian gets 720 / 57.2958 ≈ 12.566. A
        /// non-numeric or null val makes double.Parse throw before any list is built, and parsing
        /// follows the current culture's number format.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            double dblVal = (double.Parse(val) * objData.factor);
            ObservableCollection<UnitData> master = UnitData();
            for (int i = 0; i < master.Count; i++)
            {
                UnitData data = master[i];
                // Assigning the item back through the indexer keeps the result correct whether
                // UnitData is a class or a struct.
                data.BaseValue = (dblVal / data.factor);
                master[i] = data;
            }
            return master;
        }
        /// <summary>
        /// Angle conversion here runs on the factors in GetValueList, and these base-class hooks
        /// throw NotSupportedException if called.
        /// </summary>
        protected override double ConvertFromBase(int subid, double val)
        {
            throw new NotSupportedException();
        }

        protected override double ConvertToBase(int subid, double val)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Items come back in the order added here. Degree has factor 1 because it is the base
        /// unit, and BaseValue stays at its initial value until GetValueList fills it.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();
            data.UnitName = "Degree";
            data.UnitDesc="Degree";
            data.factor = 1;
            data.BaseValue = 0;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "radian ";
            data.UnitDesc= "radian ";
            data.factor = 57.29577951308232;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "grad";
            data.UnitDesc= "grad";
            data.factor = 0.9;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "minute";
            data.UnitDesc= "minute";
            data.factor = 0.0166666666666666666666666666666667;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "second";
            data.UnitDesc= "second";
            data.factor = 0.000277777777777777777777777777777778;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "gon";
            data.UnitDesc= "gon";
            data.factor = 0.9;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "mil";
            data.UnitDesc= "mil";
            data.factor = 0.05625;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "revolution";
            data.UnitDesc= "revolution";
            data.factor = 360;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "quadrant";
            data.UnitDesc= "quadrant";
            data.factor = 90;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "octant";
            data.UnitDesc= "octant";
            data.factor = 45;
            master.Add(data);
            data = new UnitData();
            data.UnitName = "sextant";
            data.UnitDesc= "sextant";
            data.factor = 60;
            master.Add(data);
            return master;
        }       
    }
}
