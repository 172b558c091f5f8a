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
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            // factor is degrees per unit, so this turns the input into degrees, e.g. "2" in
            // revolution gives 2 * 360 = 720.
            double baseV = (double.Parse(val) * objData.factor);
            // A fresh list is built per call, so the shared unit definitions are never changed by
            // a conversion.
            ObservableCollection<UnitData> olist = UnitData();
            for (int i = 0; i < olist.Count; i++)
            {
                UnitData mData = olist[i];
                // Dividing degrees by each unit's factor gives the value in that unit, e.g. 720 /
                // 90 = 8 quadrants.
                mData.BaseValue = (baseV / mData.factor);
                olist[i] = mData;
            }
            return olist;
        }
        /// <summary>
        /// Conversion runs through GetValueList with degree factors, so the subid-based hooks are
        /// never used here.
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
        /// Each factor is the size of one unit in degrees; Degree has factor 1 and is the base all
        /// values pass through.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> m = new ObservableCollection<UnitData>();
            UnitData d = new UnitData();
            d.UnitName = "Degree";
            d.UnitDesc="Degree";
            d.factor = 1;
            d.BaseValue = 0;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "radian ";
            d.UnitDesc= "radian ";
            d.factor = 57.29577951308232;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "grad";
            d.UnitDesc= "grad";
            d.factor = 0.9;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "minute";
            d.UnitDesc= "minute";
            // This and the second factor carry more digits than a double holds and are rounded to
            // it.
            d.factor = 0.0166666666666666666666666666666667;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "second";
            d.UnitDesc= "second";
            d.factor = 0.000277777777777777777777777777777778;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "gon";
            d.UnitDesc= "gon";
            // gon and grad both equal 0.9 degrees, so they always show the same value.
            d.factor = 0.9;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "mil";
            d.UnitDesc= "mil";
            d.factor = 0.05625;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "revolution";
            d.UnitDesc= "revolution";
            d.factor = 360;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "quadrant";
            d.UnitDesc= "quadrant";
            d.factor = 90;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "octant";
            d.UnitDesc= "octant";
            d.factor = 45;
            m.Add(d);
            d = new UnitData();
            d.UnitName = "sextant";
            d.UnitDesc= "sextant";
            d.factor = 60;
            m.Add(d);
            return m;
        }       
    }
}
