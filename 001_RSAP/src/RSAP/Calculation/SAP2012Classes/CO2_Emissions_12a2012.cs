/*
 * Holds the numbered emission boxes. Most are stored scalars, paired with and without an E suffix.
 * Box 269 is a variable-length list kept as two parallel arrays, factors and emissions, whose
 * emissions sum into Box269. A second variable-length list of AppendixQ_Items sums its saved and
 * used emissions into Box270 and Box271. The count methods must size these lists before the
 * indexed getters and setters are used, because those index straight into the arrays.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class CO2_Emissions_12a2012
    {
        #region Private Elements
        /// <summary>
        /// Emissions per box-269 entry, summed by Box269. SetBox269_Count and the Box269_Count
        /// setter resize this array and _Box269Ea together.
        /// </summary>
        private double[] _Box269a;
        private double[] _Box269Ea;
        /// <summary>
        /// Stays null until AppendixQ_Item_Count or the AppendixQ_Item setter assigns it; until
        /// then Box270 and Box271 return 0.0.
        /// </summary>
        private AppendixQ_Items[] _AppendixQ_Item;
        #endregion

        public override string ToString()
        {
            return ("12a. CO2 Emissions - for individual heating systems (including micro-CHP) and community heating without CHP");
        }

        public double Box261E { get; set; }
        public double Box261 { get; set; }
        public double Box262E { get; set; }
        public double Box262 { get; set; }
        public double Box263E { get; set; }
        public double Box263 { get; set; }
        public double Box264E { get; set; }
        public double Box264 { get; set; }
        public double Box264EImm { get; set; }
        public double Box264Imm { get; set; }
        public double Box265 { get; set; }
        public double Box266E { get; set; }
        public double Box266 { get; set; }
        public double Box267E { get; set; }
        public double Box267 { get; set; }
        public double Box268E { get; set; }
        public double Box268 { get; set; }
        /// <summary>
        /// The count comes from the factor array only and is 0 before any resize.
        /// </summary>
        public int GetBox269_Count()
        {
            if (_Box269Ea == null)
                return 0;
            else
                return _Box269Ea.Length;
        }

        /// <summary>
        /// Array.Resize keeps existing values up to the new length and fills new slots with 0. On a
        /// null array it creates one, so passing 3 on a new object gives two arrays of three zeros.
        /// </summary>
        public void SetBox269_Count(int value)
        {
            System.Array.Resize<double>(ref _Box269Ea, value);
            System.Array.Resize<double>(ref _Box269a, value);
        }

        /// <summary>
        /// Returns the array itself rather than a copy, so writes to its elements change this
        /// object's data.
        /// </summary>
        public double[] Box269_EFactors
        {
            get 
            {
                return _Box269Ea;
            }
            set
            {
                _Box269Ea = value;
            }
        }

        public double[] Box269_Emissions
        {
            get
            {
                return _Box269a;
            }
            set
            {
                _Box269a = value;
            }
        }

        /// <summary>
        /// Adds every emission entry; for example, 1.5 and 2.0 give 3.5. An unsized list gives 0.0.
        /// </summary>
        public double Box269
        {
            get
            {
                if (_Box269a == null)
                    return 0.0;
                else
                {
                    double _Box269_f = 0.0;
                    for (int f=0; f<=_Box269a.Length-1;f++)
                    {
                        _Box269_f = _Box269_f + _Box269a[f];
                    }
                    return _Box269_f;
                }
            }
        }
        /// <summary>
        /// Property form of GetBox269_Count and SetBox269_Count, with the same behaviour.
        /// </summary>
        public int Box269_Count
        {
            get
            {
                if (_Box269Ea == null)
                    return 0;
                else
                    return _Box269Ea.Length;
            }
            set
            {
                System.Array.Resize<double>(ref _Box269Ea, value);
                System.Array.Resize<double>(ref _Box269a, value);
            }
        }

        /// <summary>
        /// Throws if the array is still null or the index is outside the count, so set the count
        /// first.
        /// </summary>
        public double GetBox269_EFactors(int index)
        {
            return _Box269Ea[index];
        }

        public void SetBox269_EFactors(int index, double value)
        {
            _Box269Ea[index] = value;
        }

        /// <summary>
        /// Reads the same emissions array that Box269 sums.
        /// </summary>
        public double GetBox252_Emissions(int index)
        {
            return _Box269a[index];
        }

        public void SetBox252_Emissions(int index, double value)
        {
            _Box269a[index] = value;
        }


        /// <summary>
        /// Adds Energy_Saved_Emissions over every item; for example, 0.4 and 0.6 give 1.0.
        /// </summary>
        public double Box270
        {
            get
            {
                if (_AppendixQ_Item == null)
                    return 0.0;
                else
                {
                    double _Box270 = 0.0;
                    for (int i=0;i<=_AppendixQ_Item.Length-1;i++)
                    {
                        _Box270 = _Box270 + _AppendixQ_Item[i].Energy_Saved_Emissions;
                    }
                    return _Box270;
                }

            }
        }

        /// <summary>
        /// Adds Energy_Used_Emissions over every item in the same way as Box270.
        /// </summary>
        public double Box271
        {
            get
            {
                if (_AppendixQ_Item == null)
                    return 0.0;
                else
                {
                    double _Box271 = 0.0;
                    for (int i = 0; i <= _AppendixQ_Item.Length - 1; i++)
                    {
                        _Box271 = _Box271 + _AppendixQ_Item[i].Energy_Used_Emissions;
                    }
                    return _Box271;
                }

            }
        }

        /// <summary>
        /// Puts a new item into an empty slot on first read, so callers can set fields on the
        /// returned item. The array must already be sized.
        /// </summary>
        public AppendixQ_Items GetAppendixQ_Item(int index)
        {
            return _AppendixQ_Item[index] ?? (_AppendixQ_Item[index] = new AppendixQ_Items());
        }

        /// <summary>
        /// Stores value at index, replacing whatever was there; throws if the array is unsized or
        /// the index is out of range.
        /// </summary>
        public void SetAppendixQ_Item(int index, AppendixQ_Items value)
        {
            if (_AppendixQ_Item[index] == null)
                _AppendixQ_Item[index] = new AppendixQ_Items();
            _AppendixQ_Item[index] = value;
        }
        public AppendixQ_Items[] AppendixQ_Item 
        {
            get
            {
                return _AppendixQ_Item;
            }
            set
            {
                _AppendixQ_Item = value;
            }
        }

        /// <summary>
        /// Resizes the list, then puts a new item in every slot, so existing items are discarded,
        /// unlike SetBox269_Count, which keeps existing values.
        /// </summary>
        public void AppendixQ_Item_Count(int value)
        {
            System.Array.Resize<AppendixQ_Items>(ref _AppendixQ_Item, value);
            for (int i = 0; i<=value-1; i++)
            {
                _AppendixQ_Item[i] = new AppendixQ_Items();
            }
        }

        /// <summary>
        /// Stored exactly as assigned; nothing in this class derives them from the boxes above.
        /// </summary>
        public double Box272 { get; set; }
        public double Box273 { get; set; }
        public double CF { get; set; }
        public double EIValue { get; set; }
        public double Box274 { get; set; }
        public string EIBand { get; set; }

        #region AppendixQ_Items
        /// <summary>
        /// One energy-saving item, holding a factor and an emission figure for energy saved and for
        /// energy used. Box270 and Box271 read the two emission fields.
        /// </summary>
        public class AppendixQ_Items
        {
            public override string ToString()
            {
                return ("AppendixQ Items");
            }

            public double Energy_Saved_EF { get; set; }
            public double Energy_Saved_Emissions { get; set; }
            public double Energy_Used_EF { get; set; }
            public double Energy_Used_Emissions { get; set; }
        }
        #endregion
    }
}
