/*
 * Contract for a converter list: GetList gives the units with starting values, and GetValueList
 * recomputes every unit from one entered value.
 */
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    public abstract class BaseList
    {
        public abstract ObservableCollection<UnitData> GetList();

        public abstract ObservableCollection<UnitData> GetValueList(string val, UnitData objData);

        protected abstract double ConvertFromBase(int subid, double val);

        protected abstract double ConvertToBase(int subid, double val);
    }
}
