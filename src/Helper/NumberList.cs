/*
 * Converts a whole number between bases 2 to 16 and shows it written in each listed base.
 * GetValueList reads val as digits in the selected unit's base, whose factor holds that base, and
 * folds them into a BigInteger. ToBase then writes the number out again in every unit's base into
 * BaseValueDisplay. BigInteger keeps input of any length exact, where a double would drop digits.
 * Unlike the measure lists, results are text, and BaseValue stays at its default.
 */
using System;
using System.Collections.ObjectModel;
using System.Numerics;

namespace UnitConverterApp.Helper
{
    public class NumberList : BaseList
    {
        /// <summary>
        /// A digit's value is its index here, so IndexOf('A') is 10 and the table serves bases up
        /// to 16; ToBase indexes it with a remainder.
        /// </summary>
        const string Digits = "0123456789ABCDEF";

        public override ObservableCollection<UnitData> GetList()
        {
            return UnitData();
        }

        /// <summary>
        /// val holds digits of the selected unit's base, already filtered by ConvertNumber; every
        /// unit gets the same number written in its own base in BaseValueDisplay.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string val, UnitData objData)
        {
            BigInteger number = BigInteger.Zero;
            // ToUpper lets lowercase a–f match the table. An empty val leaves number at zero, so
            // every unit shows "0".
            foreach (char digit in val.ToUpper())
            {
                // Horner's rule: "1F" in Hexadecimal gives 0 × 16 + 1 = 1, then 1 × 16 + 15 = 31.
                // The factor is a double that holds a whole base, so the cast is exact.
                number = number * (int)objData.factor + Digits.IndexOf(digit);
            }

            ObservableCollection<UnitData> master = UnitData();
            for (int x = 0; x < master.Count; x++)
            {
                UnitData data = master[x];
                data.BaseValueDisplay = ToBase(number, (int)data.factor);
                master[x] = data;
            }
            return master;
        }

        private string ToBase(BigInteger number, int numberBase)
        {
            string text = "";
            do
            {
                // Remainders come out least significant first, so each digit is put in front. For
                // 6 in base 2 the digits are 0, then 1, then 1, giving "110". The do-while writes
                // "0" for zero instead of an empty string.
                text = Digits[(int)(number % numberBase)] + text;
                number /= numberBase;
            }
            while (number > 0);
            return text;
        }

        /// <summary>
        /// Numbers are converted digit by digit in GetValueList, so the subid-based hooks are never
        /// used here.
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
        /// factor is the unit's base; IDs 1–9 must match the digit filter in ConvertNumber.
        /// </summary>
        private ObservableCollection<UnitData> UnitData()
        {
            ObservableCollection<UnitData> master = new ObservableCollection<UnitData>();
            UnitData data = new UnitData();

            // Decimal
            data = new UnitData();
            // Binary and Base 2 both have base 2, so their rows always show the same digits.
            data.ID = 1;
            data.UnitName = "Decimal";
            data.UnitDesc = "Decimal";
            data.factor = 10;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Binary
            data = new UnitData();
            data.ID = 2;
            data.UnitName = "Binary";
            data.UnitDesc = "Binary";
            data.factor = 2;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Octal
            data = new UnitData();
            data.ID = 3;
            data.UnitName = "Octal";
            data.UnitDesc = "Octal";
            data.factor = 8;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Hexadecimal
            data = new UnitData();
            data.ID = 4;
            data.UnitName = "Hexadecimal";
            data.UnitDesc = "Hexadecimal";
            data.factor = 16;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Base 2
            data = new UnitData();
            data.ID = 5;
            data.UnitName = "Base 2";
            data.UnitDesc = "Base 2";
            data.factor = 2;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Base 3
            data = new UnitData();
            data.ID = 6;
            data.UnitName = "Base 3";
            data.UnitDesc = "Base 3";
            data.factor = 3;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Base 4
            data = new UnitData();
            data.ID = 7;
            data.UnitName = "Base 4";
            data.UnitDesc = "Base 4";
            data.factor = 4;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Base 5
            data = new UnitData();
            data.ID = 8;
            data.UnitName = "Base 5";
            data.UnitDesc = "Base 5";
            data.factor = 5;
            data.BaseValueDisplay = "0";
            master.Add(data);

            // Base 6
            data = new UnitData();
            data.ID = 9;
            data.UnitName = "Base 6";
            data.UnitDesc = "Base 6";
            data.factor = 6;
            data.BaseValueDisplay = "0";
            master.Add(data);

            return master;
        }
    }
}
